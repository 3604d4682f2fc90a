#!/usr/bin/env bash
cd "$(dirname "$0")" && dotnet build example
passed=0 failed=0
check() {
    out=$(mono example/bin/Debug/net48/Example.exe Users)
    [ "$out" = "$1" ] && passed=$((passed + 1)) || { failed=$((failed + 1)); echo "FAIL: $out"; }
}
rm -f bms.db
head=$'~/Default.aspx AllowUsers\nTrue'
check "$head"
sqlite3 bms.db ".read src/ThirdDBQuery.sql" "insert into ThirdDBQuery values (1, 'Users'), (2, 'Roles')"
check "$head"$'\n1|Users\n2|Roles'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
