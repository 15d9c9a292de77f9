#!/usr/bin/env bash
# Builds, then serves src/ in the foreground on 127.0.0.1:$PORT (8080 by default) until stopped.
set -eu
cd "$(dirname "$0")"
PORT=${PORT:-8080}
make -s build
mkdir -p run
rm -f run/fastcgi.sock
sed "s/@PORT@/$PORT/" nginx.conf > run/nginx.conf
fastcgi-mono-server4 --applications=/:src --socket=unix --filename=run/fastcgi.sock --root="$PWD" &
fastcgi=$!
nginx -p "$PWD/" -c run/nginx.conf &
web=$!
trap 'kill $fastcgi $web 2>/dev/null' EXIT
trap 'exit 0' INT TERM
echo "http://127.0.0.1:$PORT/"
wait
