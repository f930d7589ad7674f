#!/usr/bin/env bash
# Set-up for the mail server stand-in (server.py), run as root; each step only where missing: a
# test CA and a certificate for smtp.qq.com in /var/lib/smtp-standin, the CA trusted by Mono, and
# smtp.qq.com pointed at this machine in /etc/hosts.
set -euo pipefail
dir=/var/lib/smtp-standin
mkdir -p "$dir"
cd "$dir"
if [ ! -f server.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 3650 -subj "/CN=smtp stand-in test CA" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -keyout server.key -out server.csr -subj "/CN=smtp.qq.com" 2>/dev/null
  echo "subjectAltName=DNS:smtp.qq.com" > san.cnf
  openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out server.crt -days 3650 -extfile san.cnf 2>/dev/null
fi
if [ ! -f trusted ]; then
  cert-sync --user ca.crt >/dev/null
  touch trusted
fi
grep -q "smtp.qq.com" /etc/hosts || echo "127.0.0.1 smtp.qq.com" >> /etc/hosts
