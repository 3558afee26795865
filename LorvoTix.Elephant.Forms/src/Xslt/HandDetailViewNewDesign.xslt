<?xml version="1.0" encoding="utf-8"?>
<!-- The hand of the tourney details as HTML: game, players, each phase with its actions and cards,
     showdown and winners. Amounts in the XML are hundredths. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:variable name="loc" select="/Hand/Localisation"/>

  <xsl:template match="/Hand">
    <html>
      <head>
        <style>
          body { font-family: sans-serif; font-size: 9pt; }
          h1 { font-size: 11pt; }
          h2 { font-size: 10pt; margin-bottom: 2px; }
          td { padding: 1px 8px 1px 0; }
          .hero { font-weight: bold; }
          .winner { font-weight: bold; color: green; }
        </style>
      </head>
      <body>
        <h1>
          <xsl:value-of select="GameType/PokerFlavour"/>
          <xsl:text> </xsl:text>
          <xsl:value-of select="GameType/Limit"/>
          <xsl:if test="GameType/BigBlind">
            <xsl:text> (</xsl:text>
            <xsl:call-template name="amount"><xsl:with-param name="value" select="GameType/SmallBlind"/></xsl:call-template>
            <xsl:text>/</xsl:text>
            <xsl:call-template name="amount"><xsl:with-param name="value" select="GameType/BigBlind"/></xsl:call-template>
            <xsl:text>)</xsl:text>
          </xsl:if>
        </h1>
        <p><xsl:value-of select="$loc/HeroPositionString"/></p>
        <table>
          <tr>
            <th><xsl:value-of select="$loc/PositionString"/></th>
            <th></th>
            <th><xsl:value-of select="$loc/StackString"/></th>
            <th></th>
          </tr>
          <xsl:for-each select="Players/Player">
            <tr>
              <xsl:if test="@Name = /Hand/Hero/Name"><xsl:attribute name="class">hero</xsl:attribute></xsl:if>
              <td><xsl:value-of select="@Position"/></td>
              <td><xsl:value-of select="@Name"/></td>
              <td><xsl:call-template name="amount"><xsl:with-param name="value" select="@Stack"/></xsl:call-template></td>
              <td><xsl:apply-templates select="Cards"/></td>
            </tr>
          </xsl:for-each>
        </table>
        <xsl:apply-templates select="Phases/*"/>
        <xsl:if test="Showdown">
          <h2>Showdown</h2>
          <xsl:for-each select="Showdown/ShowdownHand">
            <p>
              <xsl:if test="@Winning = 'true'"><xsl:attribute name="class">winner</xsl:attribute></xsl:if>
              <xsl:value-of select="@PlayerName"/>
              <xsl:text> </xsl:text>
              <xsl:apply-templates select="Cards"/>
              <xsl:text> </xsl:text>
              <xsl:value-of select="LocalizedShowText"/>
              <xsl:if test="LocalizedWinText">
                <xsl:text>, </xsl:text>
                <xsl:value-of select="LocalizedWinText"/>
              </xsl:if>
            </p>
          </xsl:for-each>
        </xsl:if>
        <h2><xsl:value-of select="$loc/FinalPotString"/>: <xsl:call-template name="amount"><xsl:with-param name="value" select="FinalPot/@Amount"/></xsl:call-template></h2>
        <xsl:for-each select="Winners/Winner">
          <p class="winner">
            <xsl:value-of select="."/>
            <xsl:text>: </xsl:text>
            <xsl:call-template name="amount"><xsl:with-param name="value" select="@Amount"/></xsl:call-template>
          </p>
        </xsl:for-each>
        <p><xsl:value-of select="$loc/HandRecorderString"/><xsl:text> </xsl:text><xsl:value-of select="ElephantInfo/Name"/><xsl:text> </xsl:text><xsl:value-of select="ElephantInfo/Version"/></p>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="Phases/*">
    <h2>
      <xsl:choose>
        <xsl:when test="local-name() = 'Preflop'"><xsl:value-of select="$loc/PreflopString"/></xsl:when>
        <xsl:when test="local-name() = 'Flop'"><xsl:value-of select="$loc/FlopString"/></xsl:when>
        <xsl:when test="local-name() = 'Turn'"><xsl:value-of select="$loc/TurnString"/></xsl:when>
        <xsl:when test="local-name() = 'River'"><xsl:value-of select="$loc/RiverString"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="local-name()"/></xsl:otherwise>
      </xsl:choose>
      <xsl:text> </xsl:text>
      <xsl:apply-templates select="Cards"/>
      <xsl:text> (</xsl:text>
      <xsl:call-template name="amount"><xsl:with-param name="value" select="StartingPot/@Amount"/></xsl:call-template>
      <xsl:text>, </xsl:text>
      <xsl:value-of select="ActivePlayers/@Count"/>
      <xsl:text> </xsl:text>
      <xsl:value-of select="$loc/PlayersString"/>
      <xsl:text>)</xsl:text>
    </h2>
    <xsl:for-each select="Actions/ActionGroup/Action">
      <div><xsl:value-of select="@Initiator"/><xsl:text> </xsl:text><xsl:call-template name="action"/></div>
    </xsl:for-each>
  </xsl:template>

  <!-- The verb and amount of an action; fold is written as Surrender or PlayerFold. -->
  <xsl:template name="action">
    <xsl:choose>
      <xsl:when test="@ActionKind = 'Raise'"><xsl:value-of select="@DisplayString"/></xsl:when>
      <xsl:when test="@ActionKind = 'Surrender' or @ActionKind = 'PlayerFold'"><xsl:value-of select="$loc/FoldString"/></xsl:when>
      <xsl:when test="@ActionKind = 'Check'"><xsl:value-of select="$loc/CheckString"/></xsl:when>
      <xsl:when test="@ActionKind = 'Call'"><xsl:value-of select="$loc/CallString"/></xsl:when>
      <xsl:when test="@ActionKind = 'Bet'"><xsl:value-of select="$loc/BetString"/></xsl:when>
      <xsl:when test="@ActionKind = 'UncalledBet'"><xsl:value-of select="$loc/UncalledString"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="@ActionKind"/></xsl:otherwise>
    </xsl:choose>
    <xsl:if test="@Amount and @ActionKind != 'Raise'">
      <xsl:text> </xsl:text>
      <xsl:call-template name="amount"><xsl:with-param name="value" select="translate(@Amount, '-', '')"/></xsl:call-template>
    </xsl:if>
    <xsl:if test="@AllIn = 'true' and @ActionKind != 'Raise'"><xsl:value-of select="$loc/AllInSuffixString"/></xsl:if>
  </xsl:template>

  <xsl:template match="Cards">
    <xsl:for-each select="Card">
      <xsl:if test="position() > 1"><xsl:text> </xsl:text></xsl:if>
      <xsl:value-of select="Value"/>
      <xsl:value-of select="translate(substring(Suit, 1, 1), 'CDHS', 'cdhs')"/>
    </xsl:for-each>
  </xsl:template>

  <xsl:template name="amount">
    <xsl:param name="value"/>
    <xsl:value-of select="format-number($value div 100, '0.##')"/>
  </xsl:template>
</xsl:stylesheet>
