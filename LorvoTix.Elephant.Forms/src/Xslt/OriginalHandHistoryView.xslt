<?xml version="1.0" encoding="utf-8"?>
<!-- The hand of the tourney details as the hand-history text it was read from. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/Hand">
    <html>
      <body>
        <pre><xsl:value-of select="OriginalHandHistory"/></pre>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
