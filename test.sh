#!/usr/bin/env bash
# Installs what is missing, starts MariaDB, loads db/, builds and runs the tests.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v mysqld >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb mariadb-server
fi
bash db/setup.sh
dotnet build tests/tests.csproj
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/tests.dll -noshadow
