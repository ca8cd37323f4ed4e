#!/bin/sh
# Builds the Web Forms controls and the stand-in web server, copies the controls into bin/, fetches
# jQuery and jQuery UI from npm (once), then serves this site. ADDRESS and PORT choose where
# (default 127.0.0.1:8090, this machine).
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
ADDRESS=${ADDRESS:-127.0.0.1}
PORT=${PORT:-8090}
dotnet build "$ROOT/build/Web/Web.csproj" -v:q -clp:NoSummary
dotnet build "$ROOT/stubs/Xsp/Xsp.csproj" -v:q -clp:NoSummary
mkdir -p "$HERE/bin"
# jQuery and jQuery UI for the jQuery UI controls' page (npm packages, once; the install writes
# jQuery UI's browser copy, see package.json).
[ -f "$HERE/node_modules/jquery-ui/jquery-ui.browser.js" ] || (cd "$HERE" && npm install --no-audit --no-fund)
# Some controls (the drop-downs, the toolbar) write their scripts and images into 0.0.0.0/ (the
# controls' version) once: drop an earlier build's copies so that this build's are written.
rm -rf "$HERE/0.0.0.0"
cp "$ROOT/build/Web/bin/Debug/Web.dll" "$ROOT/build/Web/bin/Debug/Licensing.dll" "$ROOT/build/Web/bin/Debug/Core.dll" "$ROOT/build/Web/bin/Debug/System.Speech.dll" "$HERE/bin/"
exec mono "$ROOT/stubs/Xsp/bin/Debug/Xsp.exe" --address "$ADDRESS" --port "$PORT" --root "$HERE" --nonstop
