/*
 * Defines integer bit-flag constants for logon types. Four are single low bits with values 1, 2, 4
 * and 8, and two are single bits at 0x20000000 and 0x40000000. The mask 0x3FFFFFFF covers every
 * bit below 0x40000000, so ANDing a value with it clears that flag but keeps the 0x20000000 bit
 * and the four low bits.
 */
using System.Data.SqlClient;

namespace PRITATO.JALDADOR.Manager.Logon
{
	/// <summary>
	/// LogonType 的摘要说明。
	/// </summary>
	public class LogonType
	{
		/// <summary>
		/// 00 0100 0000 0000 0000 0000 0000 0000 0000
		/// </summary>
		public const int m_LogonType_HunHeMoShi=0x40000000;
		/// <summary>
		/// 00 0011 1111 1111 1111 1111 1111 1111 1111
		/// </summary>
		public const int m_LogonType_HunHeMoShiYanMa=0x3FFFFFFF;
		/// <summary>
		/// 00 0010 0000 0000 0000 0000 0000 0000 0000
		/// </summary>
		public const int m_LogonType_WeiYiLiWai=0x20000000;
		/// <summary>
		/// 00 0000 0000 0000 0000 0000 0000 0000 0001
		/// </summary>
		public const int m_LogonType_MingMa=0x00000001;
		/// <summary>
		/// 00 0000 0000 0000 0000 0000 0000 0000 0010
		/// </summary>
		public const int m_LogonType_JiaMiKa=0x00000002;
		/// <summary>
		/// 00 0000 0000 0000 0000 0000 0000 0000 0100
		/// </summary>
		public const int m_LogonType_ZhiWen=0x00000004;
		/// <summary>
		/// 00 0000 0000 0000 0000 0000 0000 0000 1000
		/// </summary>
		public const int m_LogonType_ZhengShu=0x00000008;

		#region 构造函数

		/// <summary>
		/// Instances carry no state; callers read the constants through the class name.
		/// </summary>
		public LogonType():base()	{}
		
		#endregion

	}
}
