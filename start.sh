#!/usr/bin/env bash
# Builds the program and starts it from its output folder, where it keeps its files (myDB.mdb, the
# terminal stand-in's terminal.txt, Lang.Setting and language/). Under Xvfb where no DISPLAY is set.
# When Attendance.exe.config points the mail server (SmtpHost) at 127.0.0.1, the message stand-in
# (stubs/MessageServer: SMTP on SmtpPort, the SMS gateway on http://127.0.0.1:$SMS_PORT/, default 8025)
# runs beside it for the session and logs what it receives to messages.log in the output folder.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 007_Attendance/Attendance.csproj -nologo -v q -clp:ErrorsOnly
out=007_Attendance/bin/Debug/net48
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$out/Attendance.exe.config"; }
if [ "$(setting SmtpHost)" = 127.0.0.1 ]; then
  dotnet build stubs/MessageServer/MessageServer.csproj -nologo -v q -clp:ErrorsOnly
  mono stubs/MessageServer/bin/Debug/net48/MessageServer.exe "${SMS_PORT:-8025}" "$(setting SmtpPort)" "$PWD/$out/messages.log" &
  server=$!
  trap 'kill $server' EXIT
fi
cd "$out"
export MONO_IOMAP=all
# Log off restarts the program (Application.Restart: a new process, started with its full path);
# the session lasts until that one has ended too, so Xvfb stays up for it.
run='mono Attendance.exe; while pgrep -f "$PWD/Attendance.exe" >/dev/null; do sleep 1; done'
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a bash -c "$run"; else bash -c "$run"; fi
