#!/bin/bash
# Builds everything, recreates the test database from db/schema.sql and runs the tests under Mono.
set -e -o pipefail
cd "$(dirname "$0")"
dotnet build JALDADOR.slnx -nologo -v q
mariadb -e "DROP DATABASE IF EXISTS jaldador_test; CREATE DATABASE jaldador_test;"
cat db/schema.sql db/seed.sql | mariadb jaldador_test
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/JALDADOR.Manager.Tests.dll "$@" |
	awk '{ print } /Total: /{ t = "tests: " $3-$7-$9 " passed, " $5+$7 " failed, " $9+0 " skipped" } END { if (t) print t }'
