#!/bin/bash
# start.sh - starts a stand-in for the RAD-200 radio and its serial line, for
# running and testing the programming software without a radio.
#
#   stubs/radio/start.sh [saved-file.dat]   start (stops an old one first)
#   stubs/radio/start.sh stop               stop
#
# It builds build/radio and build/preload.so, joins two pseudo-terminals with
# socat ($DIR/radio-port <-> $DIR/program-port, DIR=${RADIO_DIR:-build}),
# runs the radio on radio-port, and lists program-port in Mono's registry
# (HKLM\HARDWARE\DEVICEMAP\SERIALCOMM, value RAD200), where the program
# looks for serial ports. Then run the program with
#   LD_PRELOAD=stubs/radio/build/preload.so xvfb-run -a mono <exe>
set -e
SRC=$(cd "$(dirname "$0")" && pwd)
BUILD=$SRC/build
DIR=${RADIO_DIR:-$BUILD}
mkdir -p "$BUILD" "$DIR"
DIR=$(cd "$DIR" && pwd)

stop() {
	local pid killed=
	[ -f "$DIR/pids" ] || return 0
	for pid in $(cat "$DIR/pids"); do
		case $(cat /proc/$pid/comm 2>/dev/null) in
		socat|radio) kill $pid 2>/dev/null && killed="$killed $pid" ;;
		esac
	done
	for pid in $killed; do	# wait until gone (or a zombie), at most 2 s
		for i in $(seq 40); do
			case $(ps -o stat= -p $pid) in ""|Z*) break ;; esac
			sleep 0.05
		done
	done
	rm -f "$DIR/pids" "$DIR/radio-port" "$DIR/program-port"
}

if [ "$1" = stop ]; then
	stop
	echo "radio stopped"
	exit 0
fi
if [ -n "$1" ] && [ ! -f "$1" ]; then
	echo "start.sh: no such file: $1" >&2
	exit 1
fi
stop

# (a) build
[ "$BUILD/radio" -nt "$SRC/radio.c" ] ||
	gcc -O2 -Wall -o "$BUILD/radio" "$SRC/radio.c"
[ "$BUILD/preload.so" -nt "$SRC/preload.c" ] ||
	gcc -O2 -Wall -shared -fPIC -o "$BUILD/preload.so" "$SRC/preload.c" -ldl
if [ ! "$BUILD/regport.exe" -nt "$SRC/start.sh" ]; then
	cat > "$BUILD/regport.cs" <<'CS'
// Lists a port in HKLM\HARDWARE\DEVICEMAP\SERIALCOMM: regport <name> <path>
class RegPort {
	static void Main(string[] a) {
		var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
		k.SetValue(a[0], a[1]);
		k.Close();
	}
}
CS
	mcs -nologo -out:"$BUILD/regport.exe" "$BUILD/regport.cs"
fi

# (b) the serial line: two joined pseudo-terminals
socat pty,raw,echo=0,link="$DIR/radio-port" pty,raw,echo=0,link="$DIR/program-port" \
	</dev/null >"$DIR/socat.log" 2>&1 &
echo $! > "$DIR/pids"
for i in $(seq 100); do
	[ -e "$DIR/radio-port" ] && [ -e "$DIR/program-port" ] && break
	sleep 0.05
done
if [ ! -e "$DIR/radio-port" ] || [ ! -e "$DIR/program-port" ]; then
	echo "start.sh: socat did not make the ports, see $DIR/socat.log" >&2
	stop
	exit 1
fi

# (c) the radio, on radio-port; wait until it has the tty open
"$BUILD/radio" "$DIR/radio-port" ${1:+"$1"} </dev/null >"$DIR/radio.log" 2>&1 &
RPID=$!
echo $RPID >> "$DIR/pids"
TTY=$(readlink -f "$DIR/radio-port")
for i in $(seq 100); do
	ls -l /proc/$RPID/fd 2>/dev/null | grep -q " $TTY\$" && break
	if ! kill -0 $RPID 2>/dev/null; then
		echo "start.sh: radio failed, see $DIR/radio.log" >&2
		stop
		exit 1
	fi
	sleep 0.05
done

# (d) list program-port in Mono's registry
mono "$BUILD/regport.exe" RAD200 "$DIR/program-port"

# (e) tell the caller
echo "program port: $DIR/program-port"
echo "LD_PRELOAD=$BUILD/preload.so"
