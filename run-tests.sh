#!/bin/bash
# Builds the solution and runs the xunit tests under Xvfb, with MONO_IOMAP=all, in a network namespace that has only
# loopback; ends with one line "N passed, N failed".
cd "$(dirname "$0")"
dotnet build SM8000.sln -nologo -v q || exit 1
log=$(mktemp)
cd tests/bin/Debug/net48
timeout 1800 unshare -n sh -c 'ip link set lo up; MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain -noshadow' 2>&1 | tee "$log"
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1)
rm -f "$log"
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed (the test run did not finish)"
    exit 1
fi
read -r total errors failed skipped <<< "$(echo "$summary" | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/')"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
[ $((errors + failed)) -eq 0 ]
