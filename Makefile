EXE = src/bin/Debug/net48/ScreenLog.exe

.PHONY: test run

stubs/libuser32.so: stubs/user32.c
	gcc -shared -fPIC -O2 -o $@ $< -lX11 -lpthread

test: stubs/libuser32.so
	LD_LIBRARY_PATH=$(CURDIR)/stubs dotnet test tests

run: stubs/libuser32.so
	dotnet build src
	LD_LIBRARY_PATH=stubs mono $(EXE)
