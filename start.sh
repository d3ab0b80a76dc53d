#!/usr/bin/env bash
# Builds and starts SystemTrayApp under Mono, with the ServiceNow stand-in (stubs/servicenow)
# that its default ServiceNow_URL, localhost, points at. Without a display it runs under Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo src/SystemTrayApp >/dev/null
stubs/servicenow/start.sh
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
	exec mono src/SystemTrayApp/bin/Debug/net48/SystemTrayApp.exe
fi
exec xvfb-run -a mono src/SystemTrayApp/bin/Debug/net48/SystemTrayApp.exe
