#!/bin/bash
# Builds the solution and runs the xunit tests under Xvfb, with MONO_IOMAP=all, in a network namespace that has only
# loopback; ends with one line "N passed, N failed".
cd "$(dirname "$0")"
dotnet build SM8000.sln -nologo -v q || exit 1
log=$(mktemp)
cd tests/bin/Debug/net48
# A run whose runner died before its summary (a crash of the Mono runtime itself) is run once more.
# Mono's file dialogs open in the desktop folder and save nothing where it is missing, so it is pointed at /tmp.
for attempt in 1 2; do
    setsid unshare -n sh -c 'ip link set lo up; XDG_DESKTOP_DIR=/tmp MONO_IOMAP=all MONO_REGISTRY_PATH=$0 xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain -noshadow' "$PWD/../../../../004_SELLALIX/registry" > "$log" 2>&1 &
    runner=$!
    # Threads of the code under test (the TCP client's callbacks, controller threads) may keep the runner alive after
    # its summary, so the runner is stopped once the summary is out.
    for i in $(seq 1800); do
        kill -0 $runner 2>/dev/null || break
        if grep -q 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log"; then
            sleep 3
            kill -- -$runner 2>/dev/null
            break
        fi
        sleep 1
    done
    kill -- -$runner 2>/dev/null
    grep -v -E 'Pango-WARNING|^$' "$log"
    grep -q 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" && break
    echo "The test runner ended without its summary; the shipped data files are put back and the run starts again."
    cp ../../../../004_SELLALIX/data/* ../../../../stubs/*.csv ../../../../stubs/*.xml . 2>/dev/null
done
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1)
rm -f "$log"
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed (the test run did not finish)"
    exit 1
fi
read -r total errors failed skipped <<< "$(echo "$summary" | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/')"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
[ $((errors + failed)) -eq 0 ]
