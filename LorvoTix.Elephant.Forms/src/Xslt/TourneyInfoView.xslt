<?xml version="1.0" encoding="utf-8"?>
<!-- The tourney of the tourney details as HTML: each headed value, then the placements. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/Tournament">
    <html>
      <head>
        <style>
          body { font-family: sans-serif; font-size: 9pt; }
          td { padding: 1px 8px 1px 0; }
        </style>
      </head>
      <body>
        <table>
          <xsl:for-each select="*[@DisplayName]">
            <tr>
              <td><xsl:value-of select="@DisplayName"/></td>
              <td><xsl:value-of select="."/></td>
            </tr>
          </xsl:for-each>
        </table>
        <table>
          <xsl:for-each select="AllPlacements/Placement">
            <tr>
              <td><xsl:value-of select="@Place"/></td>
              <td><xsl:value-of select="@Player"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
