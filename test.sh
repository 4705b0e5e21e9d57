#!/usr/bin/env bash
# Builds the solution and runs every test assembly with xunit's console runner under mono.
set -u
cd "$(dirname "$0")"
dotnet build cti_samples.sln -v q -nologo || exit 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:97
  sleep 2
fi
out=$(mktemp)
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/*/bin/Debug/net48/*.Tests.dll -parallel none -noappdomain | tee "$out"
rc=${PIPESTATUS[0]}
# The closing line in the plain form: N passed, N failed, N skipped.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$out" |
  awk '{ t += $1; e += $2; f += $3; s += $4 } END { printf "tests: %d passed, %d failed, %d skipped\n", t - e - f - s, e + f, s }'
exit $rc
