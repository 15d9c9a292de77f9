build: src/bin/SqlServerStandIn.dll src/App_Data/site.db

src/bin/SqlServerStandIn.dll: stubs/SqlServerStandIn.cs
	mkdir -p src/bin
	mcs -target:library -r:System.Data -r:Mono.Data.Sqlite -out:$@ $<

src/App_Data/site.db:
	sqlite3 $@ < src/App_Data/schema.sql

test: build
	dotnet test tests

start:
	bash start.sh

.PHONY: build test start
