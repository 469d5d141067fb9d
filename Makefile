# The stand-in player takes its channel and exe name from src/Program.cs.
all: bin/RemoteJukebox.exe bin/Player.exe

bin/RemoteJukebox.exe: src/*.cs stubs/XEngine.cs
	mkdir -p bin
	mcs -out:$@ -r:System.Runtime.Remoting -r:System.Windows.Forms $^

bin/Player.exe: src/Program.cs stubs/*.cs
	sed -n 's/.*Channel(\("[^"]*"\).*/class Channel { public const string Name = \1; }/p' $< >bin/Channel.cs
	mcs -out:$@ -r:System.Runtime.Remoting stubs/*.cs bin/Channel.cs
	cd bin && mkbundle --simple --no-machine-config --no-config -o "$$(grep -o '[^\\]*\.exe' ../$<)" Player.exe >/dev/null
