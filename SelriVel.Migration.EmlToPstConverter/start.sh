#!/bin/sh
# Builds (when not built yet) and starts the program under Mono, from the folder where it and
# Help.pdf lie, with the stand-ins of stubs/ on the PATH. Mono names every other process after its
# executable, so the runtime is started through a copy named after the program: that is how a
# second launch finds the first, and how Exit finds the program's processes. The X input method
# is off: with it, libX11 crashed when the attachment preview's wait dialog opened on its own thread.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
out="$top/SelriVel.Migration.EmlToPstConverter/bin/Debug/net48"
app=SelriVel.Migration.EmlToPstConverter
[ -f "$out/$app.exe" ] || dotnet build "$top/EmlToPst.slnx"
cp -u "$(readlink -f "$(command -v mono)")" "$out/$app"
cd "$out"
export MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled PATH="$top/stubs:$PATH" MONO_HELP_VIEWER="$top/stubs/IExplore.exe"
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a -s "-screen 0 1280x900x24" "./$app" "$app.exe"
fi
exec "./$app" "$app.exe"
