src/bin/LoginNew.dll: src/*.cs Bussiness/Interface/*.cs
	mkdir -p src/bin
	mcs -t:library -r:System.Web -r:System.Configuration -out:$@ $^

test: src/bin/LoginNew.dll
	sh test.sh

run: src/bin/LoginNew.dll
	lighttpd -D -f lighttpd.conf
