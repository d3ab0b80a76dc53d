#!/usr/bin/env bash
# Builds SystemTrayApp and runs its tests under Mono and Xvfb, against the ServiceNow stand-in
# (stubs/servicenow) and with the stand-in browser (stubs/browser) first on PATH.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi
# A build node of an earlier build would start the tests without this display.
export MSBUILDDISABLENODEREUSE=1
stubs/servicenow/start.sh
# Mono ends a process on an exception in a finalizer. TaskScheduler's TaskService, which needs
# Windows, throws one there after Installer1 has caught its failure; the legacy policy only
# reports it, so the installer goes on as its code means to.
sed 's|</configuration>|<legacyUnhandledExceptionPolicy enabled="1"/></configuration>|' /etc/mono/config > "${TMPDIR:-/tmp}/mono-config"
export MONO_CONFIG="${TMPDIR:-/tmp}/mono-config"
PATH="$PWD/stubs/browser:$PATH" MONO_IOMAP=all xvfb-run -a dotnet test tests/SystemTrayApp.Tests "$@"
