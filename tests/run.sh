#!/bin/sh
# Builds, then runs each command as a user would and checks what it prints and its exit code.
cd "$(dirname "$0")/.." && dotnet build -v q --nologo || exit 1
export TMPDIR="$(mktemp -d)"
unset PACKAGE_FULL_NAME
pass=0 fail=0
check() { # expected output, expected exit code, command
    out=$(dotnet run --no-build -- $3 2>&1); code=$?
    if [ "$out $code" = "$1 $2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAILED '$3': $out $code"; fi
}
check "Expected status, enable or disable" 1 ""
check UNPACKAGED 0 status
check UNPACKAGED 1 enable
export PACKAGE_FULL_NAME=Program_1.0.0.0_x64__test
check Disabled 0 status
check Enabled 0 enable
check Disabled 0 disable
echo "$pass passed, $fail failed"
[ $fail = 0 ]
