#!/usr/bin/env bash
# Starts a program of the project against the SQL Server stand-in:
#   bash scripts/start.sh 006            AgentesRoles (frmMain)
#   bash scripts/start.sh 010 CARPETA    budget list for a folder number (licence check first)
#   bash scripts/start.sh 001            import batch
#   bash scripts/start.sh example NNN    the short example of library part NNN
# The stand-in runs on a free port of 127.0.0.1 with its data in .data/ (made from database/ on
# first start); the program's .config gets that port. Without a display, Xvfb gives one.
set -euo pipefail
cd "$(dirname "$0")/.."
what=${1:?"which program: 006, 010, 001 or example NNN"}; shift
case "$what" in
  006) dir=006_PrivenexAgentesRoles; exe=Privenex.AgentesRoles.exe ;;
  010) dir=010_PrivenexSeguimientoPresupuestoAp; exe=Privenex.Seguimiento.Presupuesto.Ap.exe ;;
  001) dir=001_PrivenexSeguimientoActualizarCar; exe=Privenex.Seguimiento.ActualizarCaratula.Cmd.exe ;;
  example) dir=examples; exe=Examples.exe ;;
  *) echo "unknown program: $what" >&2; exit 2 ;;
esac
bash scripts/setup.sh
[ -f "$dir/bin/Debug/$exe" ] || dotnet build Privenex.sln -nologo -v q -clp:ErrorsOnly
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
mkdir -p .data
fifo=$(mktemp -u); mkfifo "$fifo"
python3 stubs/SqlServer/server.py --port "$port" --data .data --database database > "$fifo" &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$fifo"' EXIT
exec 3<"$fifo"; read -r _ <&3
sed "s/{PORT}/$port/g" "$dir/App.config" > "$dir/bin/Debug/$exe.config"
cd "$dir/bin/Debug"
run=(mono "$exe" "$@")
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a "${run[@]}")
MONO_IOMAP=all "${run[@]}"
