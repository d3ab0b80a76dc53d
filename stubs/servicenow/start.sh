#!/usr/bin/env bash
# Starts the ServiceNow stand-in (Program.cs beside this file) on https://localhost:443 unless
# one already answers there, and waits until it does. The first run makes a self-signed
# certificate for localhost and has the system trust it, as Mono's HTTPS does.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/bin/standin"
answers() { curl -s -o /dev/null https://localhost/connection_test.do; }
answers && exit 0
mkdir -p "$out"
if [ ! -f /usr/local/share/ca-certificates/servicenow-standin.crt ] || [ ! -f "$out/localhost.key" ]; then
	openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
		-addext subjectAltName=DNS:localhost,IP:127.0.0.1 -keyout "$out/localhost.key" -out "$out/localhost.crt" 2>/dev/null
	cp "$out/localhost.crt" /usr/local/share/ca-certificates/servicenow-standin.crt
	update-ca-certificates --fresh >/dev/null
	# Mono's cert-sync, run by that update, adds a new localhost certificate to its BTLS store, then
	# deletes it with the old one of the same name; a second run adds it back.
	if command -v cert-sync >/dev/null; then cert-sync --quiet /etc/ssl/certs/ca-certificates.crt; fi
fi
dotnet build -v q -nologo -o "$out" "$here/ServiceNowStandIn.csproj" >/dev/null
nohup dotnet "$out/ServiceNowStandIn.dll" "$out" >"$out/standin.log" 2>&1 &
for i in $(seq 60); do
	answers && exit 0
	sleep 1
done
echo "the ServiceNow stand-in did not answer; see $out/standin.log" >&2
exit 1
