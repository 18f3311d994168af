#!/usr/bin/env bash
# Starts the site and what it needs, each in the foreground of this script, and stops them all
# when it ends: the SQL Server stand-in on a fresh database (or the kept one with --keep-db), the
# SMTP server, fastcgi-mono-server4 serving src/ and nginx on 127.0.0.1:8080.
# Build first: dotnet build StudentHostel.slnx
set -euo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)
run=$root/.run
mkdir -p "$run"
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM

keep=""
[ "${1:-}" = "--keep-db" ] && keep="--keep"
dotnet stubs/SqlServer/bin/StudentHostel.SqlServer.dll 14330 db/StudentHostel.sql "$run/StudentHostel.db" $keep &
/usr/bin/python3 deploy/smtp.py 2525 "$run/mail" "$run/smtp/smtp.crt" "$run/smtp/smtp.key" &
MONO_IOMAP=all fastcgi-mono-server4 --applications=/:"$root/src" --socket=tcp:127.0.0.1:9000 &
nginx -p "$root/" -c deploy/nginx.conf &
echo "Open http://127.0.0.1:8080/"
wait -n
