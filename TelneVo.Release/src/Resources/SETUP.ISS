; InnoSetup script template of the release tool (ReleaseForm.generateISS). The tool fills in the
; target, GUID, version, title, file name and file list, and writes SETUP.ISS beside the published
; files, together with LICENSE.TXT, SETUPWIZ.BMP and SETUPWIZ_SMALL.BMP.

#define SrcDir SourcePath

[Setup]
AppId={{$GUID$}
AppName=$TITLE$
AppVersion=$VERSION$
AppVerName=$TITLE$ $VERSION$
AppPublisher=Contoso
DefaultDirName={pf}\Contoso\$TARGET$
DefaultGroupName=Contoso\$TARGET$
LicenseFile={#SrcDir}\LICENSE.TXT
WizardImageFile={#SrcDir}\SETUPWIZ.BMP
WizardSmallImageFile={#SrcDir}\SETUPWIZ_SMALL.BMP
OutputDir={#SrcDir}
OutputBaseFilename=$FILENAME$_SETUP_$VERSION$
Compression=lzma
SolidCompression=yes

[Files]
$FILES$

[Icons]
Name: "{group}\$TITLE$"; Filename: "{app}\$FILENAME$.EXE"
Name: "{group}\Uninstall $TITLE$"; Filename: "{uninstallexe}"
