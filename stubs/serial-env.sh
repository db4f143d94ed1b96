# Source it (bash): builds the pty shim (stubs/ptyshim.c, standing in for a USB serial adapter's modem lines) into
# stubs/bin/ when needed and exports LD_PRELOAD with it, and MONO_IOMAP=all, for the program and the tests.
_stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
if [ ! "$_stubs/bin/ptyshim.so" -nt "$_stubs/ptyshim.c" ]; then
    mkdir -p "$_stubs/bin"
    gcc -shared -fPIC -O2 -o "$_stubs/bin/ptyshim.so.$$" "$_stubs/ptyshim.c" -ldl && mv "$_stubs/bin/ptyshim.so.$$" "$_stubs/bin/ptyshim.so"
fi
export LD_PRELOAD="$_stubs/bin/ptyshim.so" MONO_IOMAP=all
unset _stubs
