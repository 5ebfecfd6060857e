#!/bin/sh
lighttpd -D -f lighttpd.conf &
server=$!
trap 'kill $server' EXIT
url='http://127.0.0.1:8080/LoginWithKey.ashx?username=an&loginurl=http://127.0.0.1:8080/stubs'
passed=0
failed=0
check()
{
    answer=$(curl -s --retry 30 --retry-connrefused --retry-delay 1 "$url&key=$1&loginkey=$2")
    if echo "$answer" | grep -Eqx "$3"
    then passed=$((passed + 1))
    else failed=$((failed + 1)); echo "FAIL: $answer"
    fi
}
check change-me stub-login-key '[0-9a-f-]{36}'
check wrong stub-login-key 'Failed By Permission.*'
check change-me wrong-login-key 'Wrong signature'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
