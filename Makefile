# Builds the stand-ins in stubs/, then tests (make test) or starts (make run) the helper.
# The helper builds its paths with backslashes, which MONO_IOMAP=all lets Mono read.
export MONO_IOMAP = all
export LD_LIBRARY_PATH := $(CURDIR)/stubs/user32

test: stubs/user32/libuser32.so
	xvfb-run -a -s "-screen 0 1600x900x24" dotnet test tests/XiuxianSaveLock.Tests

run: stubs/user32/libuser32.so stubs/game/Game.exe
	dotnet build src
	cd src/bin/Debug/net48 && mono XiuxianSaveLock.exe

stubs/user32/libuser32.so: stubs/user32/user32.c
	gcc -shared -fPIC -o $@ $< -lX11 -lXtst -lpthread

stubs/game/Game.exe: stubs/game/Game.cs
	mcs -target:winexe -r:System.Windows.Forms.dll -out:$@ $<

.PHONY: test run
