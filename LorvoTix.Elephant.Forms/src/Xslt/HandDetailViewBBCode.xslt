<?xml version="1.0" encoding="utf-8"?>
<!-- The hand as BBCode text for forum posts: game, players, phases with their actions, showdown. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>
  <xsl:variable name="loc" select="/Hand/Localisation"/>
  <xsl:variable name="nl" select="'&#10;'"/>

  <xsl:template match="/Hand">
    <xsl:text>[b]</xsl:text>
    <xsl:value-of select="GameType/PokerFlavour"/>
    <xsl:text> </xsl:text>
    <xsl:value-of select="GameType/Limit"/>
    <xsl:text>[/b]</xsl:text>
    <xsl:value-of select="$nl"/>
    <xsl:value-of select="$loc/HeroPositionString"/>
    <xsl:value-of select="$nl"/>
    <xsl:for-each select="Players/Player">
      <xsl:value-of select="@Position"/>
      <xsl:text>: </xsl:text>
      <xsl:value-of select="@Name"/>
      <xsl:text> (</xsl:text>
      <xsl:value-of select="format-number(@Stack div 100, '0.##')"/>
      <xsl:text>)</xsl:text>
      <xsl:value-of select="$nl"/>
    </xsl:for-each>
    <xsl:for-each select="Phases/*">
      <xsl:value-of select="$nl"/>
      <xsl:text>[b]</xsl:text>
      <xsl:value-of select="local-name()"/>
      <xsl:text>[/b] </xsl:text>
      <xsl:for-each select="Cards/Card">
        <xsl:value-of select="Value"/>
        <xsl:value-of select="translate(substring(Suit, 1, 1), 'CDHS', 'cdhs')"/>
        <xsl:text> </xsl:text>
      </xsl:for-each>
      <xsl:value-of select="$nl"/>
      <xsl:for-each select="Actions/ActionGroup/Action">
        <xsl:value-of select="@Initiator"/>
        <xsl:text> </xsl:text>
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
          <xsl:value-of select="format-number(translate(@Amount, '-', '') div 100, '0.##')"/>
        </xsl:if>
        <xsl:value-of select="$nl"/>
      </xsl:for-each>
    </xsl:for-each>
    <xsl:for-each select="Showdown/ShowdownHand">
      <xsl:value-of select="@PlayerName"/>
      <xsl:text> </xsl:text>
      <xsl:value-of select="LocalizedShowText"/>
      <xsl:if test="LocalizedWinText">
        <xsl:text>, [b]</xsl:text>
        <xsl:value-of select="LocalizedWinText"/>
        <xsl:text>[/b]</xsl:text>
      </xsl:if>
      <xsl:value-of select="$nl"/>
    </xsl:for-each>
    <xsl:value-of select="$loc/FinalPotString"/>
    <xsl:text>: </xsl:text>
    <xsl:value-of select="format-number(FinalPot/@Amount div 100, '0.##')"/>
    <xsl:value-of select="$nl"/>
  </xsl:template>
</xsl:stylesheet>
