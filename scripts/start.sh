#!/usr/bin/env bash
# Starts a program of the project against the SQL Server stand-in:
#   bash scripts/start.sh 006            AgentesRoles (frmMain)
#   bash scripts/start.sh 010 CARPETA    budget list for a folder number (licence check first)
#   bash scripts/start.sh 001            import batch
#   bash scripts/start.sh example NNN    the short example of library part NNN
# The stand-in runs on 127.0.0.1, port $PRIVENEX_DB_PORT (14330 unless set), with its data in
# .data/<port>/ (made from database/ on the first start); the program's .config gets that port.
# Without a display, Xvfb gives one.
set -euo pipefail
cd "$(dirname "$0")/.."
what=${1:?"which program: 006, 010, 001 or example NNN"}; shift
case "$what" in
  006) dir=Privenex.AgentesRoles; exe=Privenex.AgentesRoles.exe ;;
  010) dir=Privenex.Seguimiento.Presupuesto.Ap; exe=Privenex.Seguimiento.Presupuesto.Ap.exe ;;
  001) dir=Privenex.Seguimiento.ActualizarCaratula.Cmd; exe=Privenex.Seguimiento.ActualizarCaratula.Cmd.exe ;;
  example) dir=examples; exe=Examples.exe ;;
  *) echo "unknown program: $what" >&2; exit 2 ;;
esac
bash scripts/setup.sh
[ -f "$dir/bin/Debug/$exe" ] || dotnet build Privenex.sln -nologo -v q -clp:ErrorsOnly
port=${PRIVENEX_DB_PORT:-14330}
# a data folder made before the last change to database/ is made again
[ -z "$(find database -name '*.sql' -newer .data/$port/.made 2>/dev/null)" ] || rm -rf .data/$port
[ -f .data/$port/.made ] || { mkdir -p .data/$port; touch .data/$port/.made; }
fifo=$(mktemp -u); mkfifo "$fifo"
python3 stubs/SqlServer/server.py --port "$port" --data .data/$port --database database > "$fifo" &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$fifo"' EXIT
exec 3<"$fifo"; read -r _ <&3
sed "s/{PORT}/$port/g" "$dir/App.config" > "$dir/bin/Debug/$exe.config"
cd "$dir/bin/Debug"
run=(mono "$exe" "$@")
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a "${run[@]}")
MONO_IOMAP=all "${run[@]}"
