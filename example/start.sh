#!/usr/bin/env bash
# The start command: builds if needed, starts the game server stand-in, then runs the example host
# with stdin passed through (typed commands), and stops the server when the example exits.
# Usage: bash example/start.sh [profile dir]      e.g. printf 'wait 3\nshow\nquit\n' | bash example/start.sh /tmp/p1
# The server keeps its players beside the profile (<profile dir>.server.json): a fresh profile is a fresh world,
# starting again with the same profile finds the player it registered.
set -euo pipefail
root="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
profile="${1:-${SHEEP_PROFILE:-./profile}}"
server_dll="$root/stubs/GameServer/bin/Debug/net10.0/GameServer.dll"
example_dll="$root/example/bin/Debug/net10.0/Example.dll"

# Build when an output is missing or a source is newer than it.
if [ ! -f "$server_dll" ] || [ ! -f "$example_dll" ] || \
   [ -n "$(find "$root/src" "$root/stubs" "$root/example" \( -name '*.cs' -o -name '*.csproj' \) -not -path '*/obj/*' -not -path '*/bin/*' -newer "$example_dll" -print -quit)" ]; then
  echo "[start] building" >&2
  (cd "$root" && dotnet build Sheep.slnx -v q -nologo -clp:ErrorsOnly >&2)
fi

# The server stand-in, in the background; its first stdout line gives the ports.
server_out="$(mktemp)"
mkdir -p "$profile"
dotnet "$server_dll" --http 0 --tcp 0 --state "${profile%/}.server.json" >"$server_out" 2>&1 &
server_pid=$!
trap 'kill "$server_pid" 2>/dev/null; wait "$server_pid" 2>/dev/null; rm -f "$server_out"' EXIT
ready=""
for _ in $(seq 1 200); do
  ready="$(grep -m1 '^GameServer ready' "$server_out" || true)"
  [ -n "$ready" ] && break
  kill -0 "$server_pid" 2>/dev/null || { echo "[start] the server stopped:" >&2; cat "$server_out" >&2; exit 1; }
  sleep 0.05
done
[ -n "$ready" ] || { echo "[start] the server never said it was ready" >&2; exit 1; }
echo "[start] $ready" >&2
http="$(sed -E 's/.*http=([^ ]+).*/\1/' <<<"$ready")"
export http_proxy="http://$http" HTTP_PROXY="http://$http"
export no_proxy="" NO_PROXY=""

# The host, with stdin passed through; the server's later lines go to stderr afterwards.
set +e
dotnet "$example_dll" "$profile"
rc=$?
set -e
echo "[start] host exited ($rc); server log:" >&2
tail -n +2 "$server_out" | tail -n 20 >&2
exit $rc
