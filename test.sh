#!/bin/sh
# The job: each code is uninstalled through msiexec, quotes stripped, then reported.
got=$(PATH="$PWD/stubs:$PATH" dotnet run --project src/Studio/PXE_Dorrato_Tools/Uninstall_Agent -- '{A1},"{B2}"')
want='starting app
msiexec /x {A1} /q
Uninstalling {A1}
msiexec /x {B2} /q
Uninstalling "{B2}"'
[ "$got" = "$want" ] && echo '1 passed, 0 failed' && exit
echo "$got"; echo '0 passed, 1 failed'; exit 1
