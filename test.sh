#!/usr/bin/env bash
# Builds everything, then runs every test under Mono; ends with "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
dotnet build Backend.sln -nologo -v q -clp:ErrorsOnly || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
# The tests run with a home and temp folder of their own, so no earlier settings (the registry that
# Mono keeps under $HOME) or running instance of the programs reach them.
home=$(mktemp -d)
HOME=$home TMPDIR=$home MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E 'Total: [0-9]+' "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
rm -rf "$out" "$home"
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$((failed + errors))" -eq 0 ]
