#!/bin/sh
# Setup for the mail stand-in (smtp_server.py), run as root; running it again changes nothing.
# Makes a self-signed certificate for smtp.gmail.com, trusts it (system store, and Mono's through
# ca-certificates-mono) and points the name at 127.0.0.1 in /etc/hosts.
set -e
dir=/usr/local/share/smtp-stand-in
crt=/usr/local/share/ca-certificates/smtp-stand-in.crt
if [ ! -s "$dir/key.pem" ] || [ ! -s "$dir/cert.pem" ]; then
    mkdir -p "$dir"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=smtp.gmail.com" \
        -addext "subjectAltName=DNS:smtp.gmail.com" -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
fi
if ! cmp -s "$dir/cert.pem" "$crt"; then
    cp "$dir/cert.pem" "$crt"
    update-ca-certificates > /dev/null
fi
grep -Eq '^127\.0\.0\.1[[:space:]]+smtp\.gmail\.com$' /etc/hosts || echo "127.0.0.1 smtp.gmail.com" >> /etc/hosts
