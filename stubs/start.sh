#!/usr/bin/env bash
# Starts the device stand-ins (stubs/Units) and then the program against them, with the browser
# stand-in (stubs/browser.sh) for the Help menu's pages; when the program ends, the stand-ins stop
# and remove their device links.
#   stubs/start.sh [--cable ESN,...] [--ble ESN,...] [profile.gcfg6]
# Default: a Solar and a GallaZo C unit on cables, a Solar and a GallaZo C unit in Bluetooth range.
# Needs root (the links are made in /dev); one set of stand-ins per machine at a time.
set -euo pipefail
cd "$(dirname "$0")/.."
units=() program=()
while [ $# -gt 0 ]; do
    case "$1" in
        --cable|--ble) units+=("$1" "$2"); shift 2 ;;
        *) program+=("$1"); shift ;;
    esac
done
[ ${#units[@]} -gt 0 ] || units=(--cable 2370001,2600001 --ble 2370002,4300001)

make -s -C stubs
sh stubs/printer.sh || echo "printer stand-in did not start" >&2
dotnet build -v q -nologo stubs/Units/Units.csproj
dotnet build -v q -nologo src/QUATAZA.csproj

# Own session: a Ctrl-C meant for the program does not kill the stand-ins before they clean up.
coproc UNITS { exec setsid mono stubs/Units/bin/Debug/net48/Units.exe "${units[@]}"; }
links=()
stop() {
    [ -n "${UNITS[1]:-}" ] && echo quit >&"${UNITS[1]}"
    wait
    for link in "${links[@]}"; do [ -L "$link" ] && [ ! -e "$link" ] && rm -f "$link"; done
}
trap stop EXIT
trap 'exit 1' INT TERM
while read -r line <&"${UNITS[0]}"; do
    echo "stand-ins: $line"
    read -r word link _ <<<"$line"; [ "$word" = port ] && links+=("$link")
    [ "$line" = ready ] && break
done
[ "${line:-}" = ready ] || { echo "stand-ins did not start" >&2; exit 1; }

run=()
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a)
BROWSER="$PWD/stubs/browser.sh" LD_PRELOAD="$PWD/stubs/out/ptyshim.so $PWD/stubs/out/urlshim.so" LD_LIBRARY_PATH="$PWD/stubs/out" \
    "${run[@]}" mono src/bin/Debug/net48/QUATAZA.exe "${program[@]}"
