#!/bin/sh
# Creates the test database from db/schema.sql, builds, and runs the tests under Xvfb in the
# culture the code assumes. Needs MariaDB running and this machine's root access to it.
set -e
cd "$(dirname "$0")/.."
mariadb -e "DROP DATABASE IF EXISTS salon_test; CREATE DATABASE salon_test CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'salon'@'localhost' IDENTIFIED BY 'salon';
  CREATE USER IF NOT EXISTS 'salon'@'127.0.0.1' IDENTIFIED BY 'salon';
  GRANT ALL ON salon_test.* TO 'salon'@'localhost'; GRANT ALL ON salon_test.* TO 'salon'@'127.0.0.1';"
mariadb salon_test < db/schema.sql
dotnet build tests/Program.Tests -c Release -v q -nologo
LANG=fr_CA.UTF-8 xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  tests/Program.Tests/bin/Release/net48/Program.Tests.dll -parallel none "$@"
