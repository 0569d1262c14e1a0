#!/usr/bin/env bash
# Installs what the screen needs (Debian packages, NuGet through dotnet), builds it, then
#   ./run.sh test   runs the tests
#   ./run.sh start  creates the database when it is missing and serves the screen on 127.0.0.1:${PORT:-8080}
set -euo pipefail
cd "$(dirname "$0")"
packages="mono-runtime libmono-system-web4.0-cil libmono-sqlite4.0-cil sqlite3 mono-fastcgi-server4 nginx-light"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages >/dev/null; }

case "${1:-test}" in
test)
    dotnet build tests -nologo -v q
    mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
        tests/bin/Debug/net48/UID02176A.Tests.dll -parallel none -appdomains required
    ;;
start)
    dotnet build src -nologo -v q
    mkdir -p site/App_Data
    [ -f site/App_Data/UID02176A.db ] || cat stubs/framework.sql db/UID02176A.sql | sqlite3 site/App_Data/UID02176A.db >/dev/null
    port="${PORT:-8080}"
    fastcgi=$((port + 1))
    conf="$(mktemp -d)"
    sed -e "s|@PORT@|$port|; s|@FASTCGI@|$fastcgi|; s|@SITE@|$PWD/site|; s|@TEMP@|$conf|" site/nginx.conf > "$conf/nginx.conf"
    fastcgi-mono-server4 /applications=/:"$PWD/site" /socket=tcp:127.0.0.1:$fastcgi &
    host=$!
    nginx="nginx -c $conf/nginx.conf -g \"pid $conf/nginx.pid; error_log $conf/error.log;\""
    eval "$nginx"
    trap 'eval "$nginx -s stop"; kill $host' EXIT
    echo "Open http://127.0.0.1:$port/UID02176A.aspx?ZZLiveBlock=ADMIN"
    wait
    ;;
esac
