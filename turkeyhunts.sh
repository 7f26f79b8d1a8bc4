#!/usr/bin/env bash
# bash turkeyhunts.sh start|test
# Installs what is missing, builds, and starts on 127.0.0.1 a PostgreSQL cluster of its own
# loaded with db/TurkeyHunts.sql, fastcgi-mono-server4 serving src/, and nginx in front of it.
# start: serves the page until stopped (Ctrl-C); test: runs every test. Either way, what it
# started is stopped when it ends.
set -euo pipefail
mode=${1:-}
case "$mode" in start|test) ;; *) echo "usage: bash turkeyhunts.sh start|test" >&2; exit 2 ;; esac
cd "$(dirname "$0")"
top=$PWD

packages="curl mono-devel mono-fastcgi-server4 nginx unixodbc odbc-postgresql postgresql"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

dotnet build src/TurkeyHunts.csproj -nologo -v q

export ODBCINI="$top/conf/odbc.ini"
pgport=$(sed -n 's/^Port *= *//p' "$ODBCINI")
database=$(sed -n 's/^Database *= *//p' "$ODBCINI")
webport=$(sed -n 's/^\s*listen 127.0.0.1:\([0-9]*\);/\1/p' conf/nginx.conf)
fcgiport=$(sed -n 's/^\s*fastcgi_pass 127.0.0.1:\([0-9]*\);/\1/p' conf/nginx.conf)
url="http://127.0.0.1:$webport/WebForm1.aspx"

run="$top/.run"
rm -rf "$run"
mkdir -p "$run/logs" "$run/tmp"
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
pgdata=$(mktemp -d /tmp/turkeyhunts-pg.XXXXXX)
as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
[ "$(id -u)" = 0 ] && chown postgres "$pgdata"

fcgipid=
stop() {
	set +e
	nginx -p "$run/" -c "$top/conf/nginx.conf" -e logs/error.log -s stop 2>/dev/null
	[ -n "$fcgipid" ] && kill "$fcgipid" && wait "$fcgipid"
	as_postgres "$pgbin/pg_ctl" -D "$pgdata" -m fast stop >/dev/null
	rm -rf "$pgdata"
}
trap 'status=$?; stop; exit $status' EXIT
trap 'exit 130' INT TERM

as_postgres "$pgbin/initdb" -D "$pgdata" -A trust -U postgres --no-sync >"$run/logs/initdb.log"
as_postgres "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/server.log" -w \
	-o "-p $pgport -k $pgdata -c listen_addresses=127.0.0.1" start >/dev/null
psql -h 127.0.0.1 -p "$pgport" -U postgres -q -c "CREATE DATABASE $database"
psql -h 127.0.0.1 -p "$pgport" -U postgres -d "$database" -q -v ON_ERROR_STOP=1 -f db/TurkeyHunts.sql

fastcgi-mono-server4 /applications=/:"$top/src" /socket=tcp:127.0.0.1:"$fcgiport" \
	/logfile="$run/logs/fastcgi.log" >"$run/logs/fastcgi.out" 2>&1 &
fcgipid=$!
nginx -p "$run/" -c "$top/conf/nginx.conf" -e logs/error.log

# The first request compiles the page's markup.
for i in $(seq 60); do
	curl -sf -o /dev/null "$url" && break
	[ "$i" = 60 ] && { echo "the page did not answer at $url; see .run/logs" >&2; exit 1; }
	sleep 2
done

if [ "$mode" = start ]; then
	echo "TurkeyHunts is at $url (Ctrl-C stops it)"
	wait "$fcgipid"
else
	TURKEYHUNTS_URL=$url dotnet test tests/TurkeyHunts.Tests/TurkeyHunts.Tests.csproj -nologo
fi
