#!/usr/bin/env bash
# Lays down what the Windows installer of DRABEZO would, for a run under Mono:
#   - HKCU\SOFTWARE\BRITEBEX\DRABEZO\VER, read outside any try by the start-up version check
#     (StartPage.CheckVersion), in Mono's registry files under ~/.mono/registry;
#   - the folders the code expects: C:\DRABEZO\Data, C:\DRABEZO\Data\AutoBackup, C:\DRABEZO\Backup
#     (under Mono each is one folder of that name in the working folder) and Config in the
#     program folder (the main window saves Config\DRABEZO.exe.Config on close);
#   - the dllmap line of DRABEZO.exe.config again, when a Configuration.Save() of Mono has
#     dropped it.
# Usage: install.sh [PROGRAM_DIR]   (default: the out folder of the tree). The programs are then
# started from PROGRAM_DIR: cd PROGRAM_DIR && mono DRABEZO.exe
set -euo pipefail

prog="${1:-$(dirname "$0")/../out}"
prog="$(cd "$prog" && pwd)"
ver="$(sed -n 's/.*key="VERSION" value="\([^"]*\)".*/\1/p' "$prog/DRABEZO.exe.config" | head -1)"
ver="${ver:-1.0.0.0}"

# Mono keeps HKEY_CURRENT_USER\SOFTWARE\BRITEBEX\DRABEZO in lower-case folders
reg="${HOME}/.mono/registry/CurrentUser/software/britebex/drabezo"
mkdir -p "$reg"
if ! grep -qs 'name="VER"' "$reg/values.xml"; then
  printf '<values>\n<value name="VER"\ntype="string">%s</value>\n</values>\n' "$ver" > "$reg/values.xml"
fi

cd "$prog"
mkdir -p 'C:\DRABEZO\Data' 'C:\DRABEZO\Data\AutoBackup' 'C:\DRABEZO\Backup' Config

if ! grep -q '<dllmap' DRABEZO.exe.config; then
  sed -i 's|</configuration>|  <dllmap dll="dll\\RfidDll3M.dll" target="libRfidDll3M.so" />\n</configuration>|' DRABEZO.exe.config
fi
