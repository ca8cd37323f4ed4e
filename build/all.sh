#!/usr/bin/env bash
# Installs what is missing (Debian packages), builds every project of All.sln and runs all tests:
# net48 test projects with xunit's console runner under mono (in Xvfb), the others with dotnet test.
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
for pkg in mono-complete xvfb xauth libxtst6 libgdiplus wkhtmltopdf gcc espeak-ng; do
  dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
  sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update -q
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -q --no-install-recommends "${need[@]}"
fi
export MONO_IOMAP=all
dotnet build All.sln -nologo -v:q -clp:NoSummary
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
for proj in tests/*/*.csproj; do
  dir=$(dirname "$proj"); name=$(basename "$proj" .csproj)
  if grep -q "<TargetFramework>net48<" "$proj"; then
    xvfb-run -a mono "$runner" "$dir/bin/Debug/$name.dll" -noshadow
  else
    dotnet test "$proj" --no-build -nologo
  fi
done
