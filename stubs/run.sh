#!/bin/bash
# Stand-ins for what ImplementationS's jobs reach outside itself (see README), then a command in the run folder:
# - the iiko share and iiko.biz: python3's http.server on 127.0.0.1 over a folder laid out here for the versions
#   in stubs/version.txt, serving the stand-in program stubs/iiko under each installer's name;
# - drive C: and the registry, as ../shared/NOTES.md measured Mono's paths: `C:` -> /, /iikodistr a bindfs view
#   in which every file is executable, /Program Files/iiko/iikoRMS/Front.Net/Plugins, links with Windows names,
#   MONO_REGISTRY_PATH in the run folder with the Run key that Windows always has.
# Usage: stubs/run.sh RUN_FOLDER COMMAND...   (the *.config files of RUN_FOLDER are pointed at the stand-in server)
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
run=$(cd "$1" && pwd); shift
port=${SHARE_PORT:-8765}
served=$run/served

dotnet build -nologo -v q "$stubs/iiko" -o "$run/stand-in" >/dev/null
exe=$run/stand-in/iiko.exe
rm -rf "$served"; mkdir -p "$served/share" "$served/ru-RU/About"
cp "$stubs/version.txt" "$served/share/"
cp "$exe" "$served/share/ndp48-x86-x64-allos-enu.exe"
cp "$exe" "$served/ru-RU/About/DownloadPosInstaller"
mkdir -p "$served/zip/Plugin.Front.AtolFiscalRegister"
echo "Plugin.Front.AtolFiscalRegister stand-in" > "$served/zip/Plugin.Front.AtolFiscalRegister/readme.txt"
(cd "$served/zip" && python3 -m zipfile -c plugin.zip Plugin.Front.AtolFiscalRegister)
for v in $(cut -d, -f1 "$stubs/version.txt"); do
  mkdir "$served/share/$v"
  cp "$exe" "$served/share/$v/Setup.Front.exe"
  cp "$exe" "$served/share/$v/Setup.RMS.BackOffice.exe"
  cp "$served/zip/plugin.zip" "$served/share/$v/Plugin.Front.AtolFiscalRegister.zip"
done
python3 -m http.server --bind 127.0.0.1 --directory "$served" "$port" > "$run/share.log" 2>&1 &
trap "kill $!; fusermount -uz /iikodistr" EXIT
until (echo > "/dev/tcp/127.0.0.1/$port") 2> /dev/null; do sleep 0.2; done
sed -i "s|https://rapid.iiko.ru|http://127.0.0.1:$port|; s|https://iiko.biz|http://127.0.0.1:$port|" "$run"/*.config

front="/Program Files/iiko/iikoRMS/Front.Net"
fusermount -uz /iikodistr 2> /dev/null || true
mkdir -p "$front/Plugins" /iikodistr "$run/distr"
bindfs -p a+x "$run/distr" /iikodistr
cd "$run"
ln -sfn / C:
ln -sfn /iikodistr 'C:\iikodistr'
ln -sfn "$front" 'C:\Program Files\iiko\iikoRMS\Front.Net'
ln -sfn "$front/Plugins" 'C:\Program Files\iiko\iikoRMS\Front.Net\Plugins'
export MONO_REGISTRY_PATH=$run/registry
mkdir -p "$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/windows/currentversion/run"
"$@"
