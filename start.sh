#!/bin/bash
# Builds src, creates the database when it is missing and serves the site on
# http://127.0.0.1:${PORT:-8080}/ until this script ends.
set -e
cd "$(dirname "$0")"
here=$(pwd)
port=${PORT:-8080}
fcgi=$((port + 1))
dotnet build src
[ -f src/App_Data/mail.db ] || sqlite3 src/App_Data/mail.db < src/App_Data/schema.sql
mkdir -p run/tmp
sed "s|@PORT@|$port|g; s|@FCGI@|$fcgi|g; s|@SRC@|$here/src|g" nginx.conf > run/nginx.conf
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap 'exit 1' INT TERM
fastcgi-mono-server4 /applications=/:"$here/src" /socket=tcp:127.0.0.1:$fcgi &
nginx -p "$here/run" -c nginx.conf &
echo "Serving http://127.0.0.1:$port/TypeSet.aspx"
wait -n
