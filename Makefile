MCS = mcs -sdk:4.8

FngMissionGenerator.exe: src/*.cs src/ThwLib/*.cs
	$(MCS) -target:winexe -r:System.Windows.Forms -r:System.Drawing -out:$@ $^

FngTests.dll: FngMissionGenerator.exe tests/*.cs
	$(MCS) -target:library -r:$< -r:System.Windows.Forms -pkg:nunit -out:$@ tests/*.cs

test: FngTests.dll
	nunit-console -nologo -noresult $<

.PHONY: test
