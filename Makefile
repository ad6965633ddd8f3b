DLL=src/WebTestAspects/bin/WebTestAspects.dll
export FASTCGI=fastcgi-mono-server4 --applications=/:src/WebTestAspects --socket=tcp:127.0.0.1:9000
export WEB=nginx -p $(CURDIR) -c nginx.conf

$(DLL): $(wildcard src/*/*.cs)
	mkdir -p $(@D)
	mcs -t:library -r:System.Web -r:System.Data -out:$@ $^

run: $(DLL)
	$(WEB) & $(FASTCGI)

test: $(DLL)
	mcs -t:library -pkg:nunit -r:System.Data -out:test/CodeInjectionTest.dll test/*.cs src/SadasSof.Aspects/*.cs
	nunit-console -noresult test/CodeInjectionTest.dll
	sh test/page.sh

.PHONY: run test
