#!/usr/bin/env bash
# Starts the stand-ins of the outside web services on 127.0.0.1, each in the background with its log
# and pid file in STUBS_RUN_DIR (default /tmp/dealership-stubs); stop.sh stops them. Ports:
#   10000, 10001 Azure blob and queue storage (Azurite, npm)
#   25 SMTP (the program's SmtpClient takes the host alone; binding 25 needs root), 10080 its web API,
#   received mail at /api/email (MailDev, npm)
#   10101 Elbelio API   10102 currency converter   10103 BrinoTra   10104 Photo360   10105 PribeLia
#   10106 Dealerzone SOAP service (https, with a certificate made here once and trusted for Mono)
#   10107 TelvaRex (API and public ratings)
#   10108 Dolphin Shipping (a vehicle supplier feed)
#   10109 MOT fuel label service (SOAP, https, with the Dealerzone stand-in's certificate)
#   10110 MotorWeb vehicle information (the program first looks for a client certificate in the user's store)
#   10111 Dealerbase listing API (sign-in and the signed-in dealer's vehicles)
#   10112 DorsaFen finance API (finance applications: submitted, withdrawn)
# The stand-ins of our own (stubs/<Service>/server.js) keep their port and accounts in config.json.
# The SQL Server stand-in has its own start.sh in stubs/TdsServer.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN_DIR:-/tmp/dealership-stubs}
mkdir -p "$run"

if ! command -v node >/dev/null || ! command -v npm >/dev/null; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q nodejs npm >/dev/null
fi
[ -d "$here/node_modules/azurite" ] && [ -d "$here/node_modules/maildev" ] || (cd "$here" && npm ci --no-audit --no-fund >"$run/npm.log" 2>&1)

# The Dealerzone and MOT fuel clients take https only: a certificate for 127.0.0.1, made once per user (kept in
# STUBS_CERT_DIR, default ~/.config/dealership-stubs, with a subject of its own) and added then to the
# user's Mono trust store (cert-sync), so that the program's own certificate checks accept it.
export STUBS_CERT_DIR=${STUBS_CERT_DIR:-${HOME:-/root}/.config/dealership-stubs}
if [ ! -f "$STUBS_CERT_DIR/cert.pem" ]; then
  command -v openssl >/dev/null || (apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q openssl >/dev/null)
  mkdir -p "$STUBS_CERT_DIR"
  openssl req -x509 -newkey rsa:2048 -nodes -keyout "$STUBS_CERT_DIR/key.pem" -out "$STUBS_CERT_DIR/cert.pem" -days 3650 \
    -subj "/O=Dealership stand-in $(date +%s)/CN=127.0.0.1" -addext "subjectAltName=IP:127.0.0.1" >/dev/null 2>&1
  cert-sync --user "$STUBS_CERT_DIR/cert.pem" >/dev/null
fi

# MotorWeb's look-up first looks for the dealer's client certificate in the user's certificate store, which
# Mono keeps as files (the store a plain X509Store opens is ~/.config/.mono/certs/MY): one for the stand-in,
# made once beside the other and put there.
mono_my=${HOME:-/root}/.config/.mono/certs/MY
if [ ! -f "$mono_my/motorweb-client.cer" ]; then
  [ -f "$STUBS_CERT_DIR/motorweb-client.cer" ] || openssl req -x509 -newkey rsa:2048 -nodes -keyout "$STUBS_CERT_DIR/motorweb-client-key.pem" \
    -outform DER -out "$STUBS_CERT_DIR/motorweb-client.cer" -days 3650 -subj "/O=Dealership stand-in/CN=MotorWeb stand-in client" >/dev/null 2>&1
  mkdir -p "$mono_my" && cp "$STUBS_CERT_DIR/motorweb-client.cer" "$mono_my/"
fi

started=()
# start NAME PORT COMMAND...: runs COMMAND unless something already listens on PORT.
start() {
  local name=$1 port=$2; shift 2
  if (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; then return; fi
  nohup "$@" >"$run/$name.log" 2>&1 &
  echo $! >"$run/$name.pid"
  started+=("$name:$port")
}
start azurite 10000 "$here/node_modules/.bin/azurite-blob" --blobHost 127.0.0.1 --blobPort 10000 \
  --location "$run/azurite" --silent --skipApiVersionCheck --loose
start azurite-queue 10001 "$here/node_modules/.bin/azurite-queue" --queueHost 127.0.0.1 --queuePort 10001 \
  --location "$run/azurite" --silent --skipApiVersionCheck --loose
start maildev 25 "$here/node_modules/.bin/maildev" --ip 127.0.0.1 --smtp 25 --web-ip 127.0.0.1 --web 10080 \
  --mail-directory "$run/maildev"
for service in Elbelio:10101 CurrencyConverter:10102 BrinoTra:10103 Photo360:10104 PribeLia:10105 Dealerzone:10106 TelvaRex:10107 DolphinShipping:10108 MotFuel:10109 MotorWeb:10110 Dealerbase:10111 DorsaFen:10112; do
  start "${service%%:*}" "${service##*:}" node "$here/${service%%:*}/server.js"
done
for entry in "${started[@]}"; do
  for i in $(seq 30); do
    (exec 3<>/dev/tcp/127.0.0.1/"${entry##*:}") 2>/dev/null && break
    sleep 1
  done
done
echo "Web service stand-ins on 127.0.0.1: blob 10000, SMTP 25 (mail API 10080), Elbelio 10101, currency 10102, BrinoTra 10103, Photo360 10104, PribeLia 10105, Dealerzone 10106 (https), TelvaRex 10107, Dolphin Shipping 10108, MOT fuel 10109 (https), MotorWeb 10110, Dealerbase 10111, DorsaFen 10112"
