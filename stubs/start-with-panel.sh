#!/bin/sh
# Starts PRiMAtool with the panel stand-in (stubs/PanelStandIn) on a serial line: a socat pty pair,
# /dev/ttyS90 for the program (Mono's SerialPort opens it through stubs/ptyserial.c) and /dev/ttyS91
# for the stand-in. The program runs with a settings store of its own (under $TMPDIR) in which
# SelectedCOMportName is /dev/ttyS90, so the user's own settings are left as they are.
# The cloud relay (127.0.0.1:5590) with a second stand-in registered to it (UID 0C1D2E3F, pairing code
# CLD234567), the support console (127.0.0.1:5591) and the update server (127.0.0.1:5592, serving
# stubs/UpdateServer/www, to which the store's UpdateCheckUrl points) run beside it.
# Arguments go to the serial stand-in after its defaults (P16G2, installer code 1234), e.g.
#   stubs/start-with-panel.sh --set "ZONE_NAME_Z1=Front door" --set PARTITION_1_ENTRY_DELAY=2D
set -e
cd "$(dirname "$0")/.."
root=$PWD
dotnet build src/PRiMAtool/PRiMAtool.csproj -c Release -nologo -v q
for p in PanelStandIn CloudRelay SupportConsole UpdateServer; do dotnet build stubs/$p/$p.csproj -c Release -nologo -v q; done
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/ptyserial.so stubs/ptyserial.c -ldl
exe=$root/src/PRiMAtool/bin/Release/net48/PRiMAtool.exe
store=${TMPDIR:-/tmp}/primatool-with-panel
settings=$store/PRiMAtool/PRiMAtool.exe_Url_$(printf 'file://%s' "$exe" | sha1sum | cut -c1-40)
mkdir -p "$settings"
[ -f "$settings/user.config" ] || cat > "$settings/user.config" <<CONFIG
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="PRiMAtool.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <userSettings><PRiMAtool.Properties.Settings>
  <setting name="SelectedCOMportName" serializeAs="String">
    <value>/dev/ttyS90</value>
  </setting>
  <setting name="settingsUpgradeRequired" serializeAs="String">
    <value>False</value>
  </setting>
  <setting name="UpdateCheckUrl" serializeAs="String">
    <value>http://127.0.0.1:5592/PRiMAtool/PRiMAtoolVersion.txt</value>
  </setting>
</PRiMAtool.Properties.Settings></userSettings>
</configuration>
CONFIG
socat pty,raw,echo=0,link=/dev/ttyS90 pty,raw,echo=0,link=/dev/ttyS91 &
socat_pid=$!
standin_pid=
cloud_pids=
trap 'kill $standin_pid $socat_pid $cloud_pids 2>/dev/null' EXIT
sleep 1
mono stubs/PanelStandIn/bin/Release/net48/PanelStandIn.exe --serial /dev/ttyS91 --templates src/PRiMAtool/Templates --code 1234 "$@" &
standin_pid=$!
mono stubs/CloudRelay/bin/Release/net48/CloudRelay.exe --listen 127.0.0.1:5590 &
cloud_pids="$cloud_pids $!"
mono stubs/SupportConsole/bin/Release/net48/SupportConsole.exe --listen 127.0.0.1:5591 &
cloud_pids="$cloud_pids $!"
mono stubs/UpdateServer/bin/Release/net48/UpdateServer.exe --listen 127.0.0.1:5592 --root stubs/UpdateServer/www &
cloud_pids="$cloud_pids $!"
sleep 1
mono stubs/PanelStandIn/bin/Release/net48/PanelStandIn.exe --cloud 127.0.0.1:5590 --pairing CLD234567 --uid 0C1D2E3F --templates src/PRiMAtool/Templates --code 1234 &
cloud_pids="$cloud_pids $!"
cd src/PRiMAtool/bin/Release/net48
run=
[ -n "$DISPLAY" ] || run="xvfb-run -a"
LANG=en_US.UTF-8 XDG_DATA_HOME=$store LD_PRELOAD=$root/stubs/bin/ptyserial.so MONO_IOMAP=all $run mono PRiMAtool.exe
