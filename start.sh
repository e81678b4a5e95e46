#!/usr/bin/env bash
# Builds and serves the site at http://127.0.0.1:8080/ until stopped.
# "./start.sh test" serves a copy of the site with a fresh database of the tests' seed data instead,
# runs the tests against it and stops.
set -e
cd "$(dirname "$0")"
for p in mono-complete mono-fastcgi-server4 nginx-light sqlite3 curl; do
    dpkg -s $p >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build src/AlroTec.csproj
run=$(mktemp -d)
site=$PWD/src
if [ "$1" = test ]; then
    cp -r src $run/src
    site=$run/src
    rm -f $site/App_Data/AlroTec.db
    cat src/App_Data/schema.sql tests/seed.sql | sqlite3 $site/App_Data/AlroTec.db
fi
[ -f $site/App_Data/AlroTec.db ] || sqlite3 $site/App_Data/AlroTec.db < src/App_Data/schema.sql
mkdir $run/logs
fastcgi-mono-server4 /applications=/:$site/ /socket=tcp:127.0.0.1:9000 &
nginx -p $run -c $PWD/nginx.conf &
trap 'kill $(jobs -p); rm -rf $run' EXIT
until curl -sfo /dev/null http://127.0.0.1:8080/Accounts/Login; do sleep 1; done
echo "serving at http://127.0.0.1:8080/"
if [ "$1" = test ]; then dotnet test tests; else wait; fi
