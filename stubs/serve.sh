#!/usr/bin/env bash
# Stand-in for the vendor's download server, which can't be had here. Makes a folder laid out as
# the installer asks for it (software/installer/KEY/KEY.TYPE), serves it on 127.0.0.1 with
# python3's http.server, runs the command it is given (the tests, or the installer) and stops the
# server when that command ends. Every .exe served is StandIn.exe, built here from StandIn.cs; it
# and the scripts in bin/ log their command lines to $GALSAVEL_STUBS_LOG.
# Use: bash stubs/serve.sh COMMAND [ARG...]
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
port=${GALSAVEL_STUBS_PORT:-8765}
root=$stubs/served
www=$root/software/installer
export GALSAVEL_STUBS_LOG=${GALSAVEL_STUBS_LOG:-$root/stubs.log}

rm -rf "$root"
for key in install java net auto pos mariadb lib dll settings cloud; do mkdir -p "$www/$key"; done
mcs -nologo -out:"$root/StandIn.exe" "$stubs/StandIn.cs"
for key in install java net auto pos; do cp "$root/StandIn.exe" "$www/$key/$key.exe"; done
echo "64-bit database installer stand-in" > "$www/mariadb/mariadb.msi"
echo "32-bit database installer stand-in" > "$www/mariadb/mariadb32.msi"
# 1,500,000 bytes each, so that the options screen's disk space shows them (1.43MB).
truncate -s 1500000 "$www/mariadb/mariadb.msi" "$www/mariadb/mariadb32.msi"
python3 - "$www" "$root/StandIn.exe" <<'PY'
import sys, zipfile
www, standin = sys.argv[1:]
def pack(key, files):
    with zipfile.ZipFile(f"{www}/{key}/{key}.zip", "w") as z:
        for name, data in files.items():
            z.writestr(name, data)
pack("lib", {"galsavel.jar": "library stand-in"})
pack("dll", {"64/galsavel64.dll": "64-bit library stand-in", "32/galsavel32.dll": "32-bit library stand-in"})
pack("settings", {"settings.properties": "settings stand-in"})
pack("cloud", {"www/cloudsync/config.json": '{"apikey":""}', "GalsaVel CloudSync.exe": open(standin, "rb").read()})
PY

python3 -m http.server "$port" --bind 127.0.0.1 --directory "$root" > "$root/http.log" 2>&1 &
server=$!
trap 'kill $server' EXIT
for _ in $(seq 50); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.1
done
"$@"
