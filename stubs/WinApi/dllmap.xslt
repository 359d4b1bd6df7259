<?xml version="1.0" encoding="utf-8"?>
<!-- Part of the Windows API stand-in (winapi.c): adds to an assembly's .config the <dllmap>
     entries that send its DllImports of user32, gdi32, winmm and kernel32's GetConsoleWindow to
     libwinapi.so. Mono reads them from <assembly file>.config, for that assembly's own imports. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:strip-space elements="*" />
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
  <xsl:template match="/configuration">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
      <dllmap dll="i:user32.dll" target="libwinapi.so" />
      <dllmap dll="i:gdi32.dll" target="libwinapi.so" />
      <dllmap dll="i:winmm.dll" target="libwinapi.so" />
      <dllmap dll="i:kernel32.dll">
        <dllentry dll="libwinapi.so" name="GetConsoleWindow" target="GetConsoleWindow" />
      </dllmap>
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
