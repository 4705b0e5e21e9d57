#!/usr/bin/env bash
# Starts a sample as a user runs it here: bash start.sh 001 (the XML sample) or 002 (the OCX sample,
# through the cti_link stand-in's launcher).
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
  002) mono stubs/cti_link/bin/Debug/net48/cti_link.exe 002_SampleForm/bin/Debug/net48/delphinet_ctilink_ocx_sample.exe ;;
  *) echo "usage: bash start.sh 001|002" >&2; exit 2 ;;
esac
