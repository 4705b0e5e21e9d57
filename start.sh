#!/usr/bin/env bash
# Starts a sample as a user runs it here: bash start.sh 001
# The CTI server stand-in runs in the background on port 10002 and stops when the window closes.
set -u
cd "$(dirname "$0")"
dotnet build cti_samples.sln -v q -nologo >/dev/null || exit 1
mono stubs/CtiServer/bin/Debug/net48/CtiServer.exe &
server=$!
trap 'kill $server' EXIT
sleep 1
case "${1:-}" in
  001) mono 001_csharpctilinkxmlsample/bin/Debug/net48/csharp_ctilink_xml_sample.exe ;;
  *) echo "usage: bash start.sh 001" >&2; exit 2 ;;
esac
