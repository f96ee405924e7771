// Stand-in for Excellence.Framework.Config.AppConfig (outside library, not available): reads a setting from appSettings of the application's config file.
namespace Excellence.Framework.Config {
	public class AppConfig {
		public static string GetString (string key, string attribute) {
			return System.Configuration.ConfigurationManager.AppSettings [key] ?? "";
		}
	}
}
