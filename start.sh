#!/usr/bin/env bash
# Builds WinStart, writes a sample database beside WinStart.exe and runs it under Mono.
#   bash start.sh [sample|plain|ls]
# sample: splash screen and background image; plain: neither; ls: the LS distributor layout.
set -e
cd "$(dirname "$0")"
root=$PWD
dotnet build WinStart.slnx -nologo -v q
out=WinStart/bin/Debug/net48
rm -f $out/*.wdb
mono stubs/WdbMaker/bin/Debug/net48/WdbMaker.exe $out/Sample.wdb "${1:-sample}"
# The maker's motor wizard, started as WizardMotor from the WizardMotor folder.
mkdir -p $out/WizardMotor
cp stubs/WizardMotor/bin/Debug/net48/WizardMotor.exe $out/WizardMotor/
printf '#!/bin/sh\nexec mono "$(dirname "$0")/WizardMotor.exe" "$@"\n' > $out/WizardMotor/WizardMotor
chmod +x $out/WizardMotor/WizardMotor
# Its parameter files as installed: WinStart watches Validation.prm for changes.
printf 'Langue=EN\r\nValidation=0\r\n' > $out/WizardMotor/Wizard.prm
: > $out/WizardMotor/Validation.prm
# Host programs: the help viewer and the browser (for the sample's web address).
mkdir -p $out/http:
ln -sf "$root/stubs/browser" $out/http:/www.example.com
cd $out
# Mono's inotify watcher takes the code's backslash path literally; its managed one maps it.
export MONO_IOMAP=all MONO_MANAGED_WATCHER=1 MONO_HELP_VIEWER="$root/stubs/help-viewer"
exec mono WinStart.exe
