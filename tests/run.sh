#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono, in a virtual X display.
# Ends with a line "N passed, N failed"; exits non-zero when the build or a test fails.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build OntarioReferenceHouse.slnx -c Release -nologo -v q || exit 1
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)
out=$(mktemp)
MONO_IOMAP=all timeout 1200 xvfb-run -a mono "$runner" tests/bin/Release/net48/OntarioReferenceHouse.Tests.dll -noshadow -parallel none 2>&1 | tee "$out"
status=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+" "$out" | tail -n 1)
count() { grep -oE "$1: [0-9]+" <<<"$summary" | grep -oE "[0-9]+" || echo 0; }
total=$(count Total); errors=$(count Errors); failed=$(count Failed); skipped=$(count Skipped)
rm -f "$out"
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
