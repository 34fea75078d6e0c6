#!/usr/bin/env bash
# Starts Setup.exe on the sample medium (stubs/medium) with the Windows Installer stand-in
# (stubs/WindowsInstaller). No arguments open the window (run it under xvfb-run -a where there
# is no display); arguments run one batch job, whose exit code this script returns.
# What the runs leave stays in run/ (delete it to start again): run/medium (the medium with
# Setup.exe), run/store (the installed products and patches, msiexec.log), run/registry and
# run/eventlog (the event log entries, a file each under run/eventlog/Application).
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$top/src/Setup.csproj" -nologo -v q > /dev/null
dotnet build "$top/stubs/WindowsInstaller/MsiexecStandIn.csproj" -nologo -v q > /dev/null
run=$top/run
rm -rf "$run/medium"
mkdir -p "$run/store"
cp -r "$top/stubs/medium" "$run/medium"
cp "$top/src/bin/Debug/net48/Setup.exe" "$run/medium/"
stand_in=$top/stubs/WindowsInstaller/bin/Debug/net48
export MSI_STORE=$run/store MONO_REGISTRY_PATH=$run/registry MONO_EVENTLOG_TYPE=local:$run/eventlog MONO_IOMAP=all
export PATH=$stand_in:$PATH LD_LIBRARY_PATH=$stand_in${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
exec mono "$run/medium/Setup.exe" "$@"
