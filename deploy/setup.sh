#!/usr/bin/env bash
# Installs what the site needs on this Debian machine (run as root): Mono with the compiler that
# builds .aspx pages, fastcgi-mono-server4, nginx, the aiosmtpd SMTP server, and a certificate
# for the SMTP server's STARTTLS on localhost that Mono trusts through ca-certificates-mono.
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-devel mono-fastcgi-server4 nginx python3-aiosmtpd ca-certificates-mono openssl
mkdir -p .run/smtp
# Each certificate gets a name of its own, so Mono never takes an older one for its issuer.
if [ ! -f .run/smtp/smtp.crt ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/O=StudentHostel SMTP $(date +%s%N)/CN=localhost" \
        -addext subjectAltName=DNS:localhost \
        -keyout .run/smtp/smtp.key -out .run/smtp/smtp.crt 2>/dev/null
fi
cp .run/smtp/smtp.crt /usr/local/share/ca-certificates/studenthostel-smtp.crt
update-ca-certificates
