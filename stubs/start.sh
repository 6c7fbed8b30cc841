#!/usr/bin/env bash
# Start command: builds the program into a working folder that stands in for the Windows system
# folder (with a sample hosts file at each path the code reads), serves the update server
# stand-in on 127.0.0.1, points the update settings at it and runs the program under Mono.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
run=${RUN_DIR:-$top/run}
port=${UPDATE_PORT:-8765}

dotnet build "$top/src/HostsClean_New.csproj" -c Release -o "$run" -nologo -v q
cd "$run"
sed -i -e "s#key=\"ReleasesUrl\" value=\"[^\"]*\"#key=\"ReleasesUrl\" value=\"http://127.0.0.1:$port/releases.json\"#" \
       -e "s#key=\"UpdateSite\" value=\"[^\"]*\"#key=\"UpdateSite\" value=\"http://127.0.0.1:$port/\"#" HostsClean_New.exe.config
# The code's paths with backslashes name files of that name on Linux (or folders, where Mono maps
# them), so both forms are given. The code's three names of the hosts file name one file on
# Windows: here they are hard links of one copy. SafeHosts holds the separate safe copy.
mkdir -p drivers/etc SafeHosts
[ -e ./-1379551948 ] || cp "$top/stubs/hosts.sample" ./-1379551948
for hosts in drivers/etc/hosts 'drivers\etc\hosts'; do ln -f ./-1379551948 "$hosts"; done
for hosts in SafeHosts/hosts 'SafeHosts\hosts'; do
    [ -e "$hosts" ] || cp "$top/stubs/hosts.sample" "$hosts"
done

rm -rf server && cp -r "$top/stubs/update-server" server
(cd server/client && python3 -m zipfile -c ../HostsClean-2.0.0.0.zip *)
sha256sum server/HostsClean-2.0.0.0.zip | cut -d' ' -f1 | tr -d '\n' > server/latestVersion.txt
python3 -m http.server "$port" --bind 127.0.0.1 --directory server > server.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
until python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1:$port/releases.json')" 2>/dev/null; do sleep 0.2; done

MONO_IOMAP=all XDG_CONFIG_HOME="$run/appdata" ALSA_CONFIG_PATH="$top/stubs/asound.conf" mono HostsClean_New.exe
