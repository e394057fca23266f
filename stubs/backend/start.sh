#!/usr/bin/env bash
# Sets up and starts server.py, the HTTPS stand-in of the sign-in service and the backend API, on
# 127.0.0.1:443. It changes this machine: the names below point at 127.0.0.1 in /etc/hosts, and a
# local CA made here is added to Mono's trust store of the current user (cert-sync --user), so that
# the server's certificate, which it issues for those names, is trusted. Each CA gets a name of its
# own: Mono's store files a CA under a hash of its name, so a new CA of an earlier one's name would be
# dropped with it.
# Usage: start.sh [server.py options]; its files, the kept folder among them, go to
# $BACKEND_STANDIN_DIR (/tmp/backend-standin); stop it with kill "$(cat "$dir/server.pid")".
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dir=${BACKEND_STANDIN_DIR:-/tmp/backend-standin}
names="auth.v1.cloud.service.example web.cloud.service.example api.cloud.service.example www.google.com"
mkdir -p "$dir"

for name in $names; do
  grep -qE "^127\.0\.0\.1[[:space:]]+$name$" /etc/hosts || echo "127.0.0.1 $name" >> /etc/hosts
done

if [ ! -f "$dir/ca.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=WinSystemUI stand-in CA $(openssl rand -hex 4)" \
    -keyout "$dir/ca.key" -out "$dir/ca.crt" 2>/dev/null
fi
cert-sync --quiet --user "$dir/ca.crt"

san=$(printf 'DNS:%s,' $names)
openssl req -newkey rsa:2048 -nodes -subj "/CN=backend stand-in" -keyout "$dir/server.key" -out "$dir/server.csr" 2>/dev/null
openssl x509 -req -in "$dir/server.csr" -CA "$dir/ca.crt" -CAkey "$dir/ca.key" -CAcreateserial -days 30 \
  -extfile <(printf 'subjectAltName=%s\nextendedKeyUsage=serverAuth\n' "${san%,}") -out "$dir/server.crt" 2>/dev/null

python3 "$here/server.py" --cert "$dir/server.crt" --key "$dir/server.key" --kept "$dir/kept" "$@" > "$dir/server.log" 2>&1 &
echo $! > "$dir/server.pid"
for _ in $(seq 50); do
  curl -s --cacert "$dir/ca.crt" https://www.google.com/ > /dev/null && exit 0
  sleep 0.2
done
echo "the backend stand-in did not start; see $dir/server.log" >&2
exit 1
