-- Try data for the Elephant tracker: a few Sit & Go tourneys in dollars and euros, with hands.
-- Load it into the database file the program uses, for example:
--   sqlite3 ~/.local/share/LorvoTix.com/Elephant/Elephant.db < Elephant.sql
-- The tables are those the program creates for a new database file.
CREATE TABLE IF NOT EXISTS Tourney (PokerContextId TEXT not null, TourneyId TEXT, TourneyKind INTEGER, TableCount INTEGER, BuyInAmount INTEGER, BuyInCurrency INTEGER, PayoutAmount INTEGER, PayoutCurrency INTEGER, Placement INTEGER, PlayerCount INTEGER, TableSize INTEGER, TimeOfFirstHand TEXT, TimeOfLastHand TEXT, DurationInSeconds REAL, PokerRoom INTEGER, Hero TEXT, AllPlacementsString TEXT, KnownTableIdsString TEXT, KnownPlayerNamesString TEXT, primary key (PokerContextId));
CREATE TABLE IF NOT EXISTS Hand (UniqueHandId TEXT not null, PlayDate TEXT, HandHistory TEXT, TourneyId TEXT, Hero TEXT, primary key (UniqueHandId));
CREATE INDEX IF NOT EXISTS TourneyTourneyId on Tourney (TourneyId);
CREATE INDEX IF NOT EXISTS TourneyTimeOfFirstHand on Tourney (TimeOfFirstHand);
CREATE INDEX IF NOT EXISTS HandTourneyId on Hand (TourneyId);
BEGIN;
INSERT INTO Tourney VALUES ('PokerStars:164320000:0:Unknown:Invalid', '164320000', 1, 1, 200, 1, 810, 1, 1, 9, 9, '2008-11-15 00:05:00', '2008-11-15 00:40:00', 2100.0, 1, 'Hero', '1:Hero
2:Alice
3:Bob
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220001:0:NoLimit:SitAndGo', '2008-11-15 00:05:00', 'PokerStars Hand #27853220001: Tournament #164320000, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2008/11/14 19:05:00 ET
Table ''164320000 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Ac Ad]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Ac Ad]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320000', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220002:0:NoLimit:SitAndGo', '2008-11-15 00:38:00', 'PokerStars Hand #27853220002: Tournament #164320000, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2008/11/14 19:38:00 ET
Table ''164320000 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Qs Qc]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320000', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164320137:0:Unknown:Invalid', '164320137', 1, 1, 550, 1, 0, 1, 4, 9, 9, '2008-12-03 02:30:00', '2008-12-03 03:12:00', 2520.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Hero
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220003:0:NoLimit:SitAndGo', '2008-12-03 02:30:00', 'PokerStars Hand #27853220003: Tournament #164320137, $4.95+$0.55 USD Hold''em No Limit - Level I (10/20) - 2008/12/02 21:30:00 ET
Table ''164320137 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [9s 8d]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [9s 8d]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320137', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220004:0:NoLimit:SitAndGo', '2008-12-03 03:10:00', 'PokerStars Hand #27853220004: Tournament #164320137, $4.95+$0.55 USD Hold''em No Limit - Level III (25/50) - 2008/12/02 22:10:00 ET
Table ''164320137 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Jc Ts]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320137', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164320274:0:Unknown:Invalid', '164320274', 1, 1, 300, 2, 729, 2, 2, 9, 9, '2009-01-17 23:12:00', '2009-01-18 00:01:00', 2940.0, 1, 'Hero', '1:Alice
2:Hero
3:Bob
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220005:0:NoLimit:SitAndGo', '2009-01-17 23:12:00', 'PokerStars Hand #27853220005: Tournament #164320274, €2.70+€0.30 EUR Hold''em No Limit - Level I (10/20) - 2009/01/17 18:12:00 ET
Table ''164320274 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Jc Js]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Jc Js]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320274', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220006:0:NoLimit:SitAndGo', '2009-01-17 23:59:00', 'PokerStars Hand #27853220006: Tournament #164320274, €2.70+€0.30 EUR Hold''em No Limit - Level III (25/50) - 2009/01/17 18:59:00 ET
Table ''164320274 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Ac 5c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320274', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164320411:0:Unknown:Invalid', '164320411', 1, 1, 200, 1, 0, 1, 7, 9, 9, '2009-01-18 01:40:00', '2009-01-18 02:36:00', 3360.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Eve
5:Frank
6:Gina
7:Hero
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220007:0:NoLimit:SitAndGo', '2009-01-18 01:40:00', 'PokerStars Hand #27853220007: Tournament #164320411, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2009/01/17 20:40:00 ET
Table ''164320411 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [6h 6s]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [6h 6s]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320411', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220008:0:NoLimit:SitAndGo', '2009-01-18 02:34:00', 'PokerStars Hand #27853220008: Tournament #164320411, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2009/01/17 21:34:00 ET
Table ''164320411 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [4d 4c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320411', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164320548:0:Unknown:Invalid', '164320548', 1, 1, 200, 1, 324, 1, 3, 9, 9, '2009-02-04 03:01:00', '2009-02-04 04:04:00', 3780.0, 1, 'Hero', '1:Alice
2:Bob
3:Hero
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220009:0:NoLimit:SitAndGo', '2009-02-04 03:01:00', 'PokerStars Hand #27853220009: Tournament #164320548, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2009/02/03 22:01:00 ET
Table ''164320548 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Qh Qd]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Qh Qd]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320548', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220010:0:NoLimit:SitAndGo', '2009-02-04 04:02:00', 'PokerStars Hand #27853220010: Tournament #164320548, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2009/02/03 23:02:00 ET
Table ''164320548 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Ad Jd]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320548', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164320685:0:Unknown:Invalid', '164320685', 1, 1, 300, 2, 0, 2, 9, 9, 9, '2009-03-21 20:45:00', '2009-03-21 21:55:00', 4200.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Eve
5:Frank
6:Gina
7:Hugo
8:Ines
9:Hero
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220011:0:NoLimit:SitAndGo', '2009-03-21 20:45:00', 'PokerStars Hand #27853220011: Tournament #164320685, €2.70+€0.30 EUR Hold''em No Limit - Level I (10/20) - 2009/03/21 16:45:00 ET
Table ''164320685 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [8s 6s]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [8s 6s]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320685', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220012:0:NoLimit:SitAndGo', '2009-03-21 21:53:00', 'PokerStars Hand #27853220012: Tournament #164320685, €2.70+€0.30 EUR Hold''em No Limit - Level III (25/50) - 2009/03/21 17:53:00 ET
Table ''164320685 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Tc 9c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320685', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164320822:0:Unknown:Invalid', '164320822', 1, 1, 200, 1, 810, 1, 1, 9, 9, '2009-06-02 00:15:00', '2009-06-02 00:52:00', 2220.0, 1, 'Hero', '1:Hero
2:Alice
3:Bob
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220013:0:NoLimit:SitAndGo', '2009-06-02 00:15:00', 'PokerStars Hand #27853220013: Tournament #164320822, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2009/06/01 20:15:00 ET
Table ''164320822 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Ac Ad]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Ac Ad]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320822', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220014:0:NoLimit:SitAndGo', '2009-06-02 00:50:00', 'PokerStars Hand #27853220014: Tournament #164320822, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2009/06/01 20:50:00 ET
Table ''164320822 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Qs Qc]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320822', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164320959:0:Unknown:Invalid', '164320959', 1, 1, 200, 1, 0, 1, 5, 9, 9, '2009-06-02 01:20:00', '2009-06-02 02:04:00', 2640.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Eve
5:Hero
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220015:0:NoLimit:SitAndGo', '2009-06-02 01:20:00', 'PokerStars Hand #27853220015: Tournament #164320959, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2009/06/01 21:20:00 ET
Table ''164320959 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [9s 8d]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [9s 8d]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164320959', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220016:0:NoLimit:SitAndGo', '2009-06-02 02:02:00', 'PokerStars Hand #27853220016: Tournament #164320959, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2009/06/01 22:02:00 ET
Table ''164320959 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Jc Ts]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164320959', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164321096:0:Unknown:Invalid', '164321096', 1, 1, 300, 2, 0, 2, 6, 9, 9, '2009-06-02 23:00:00', '2009-06-02 23:51:00', 3060.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Eve
5:Frank
6:Hero
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220017:0:NoLimit:SitAndGo', '2009-06-02 23:00:00', 'PokerStars Hand #27853220017: Tournament #164321096, €2.70+€0.30 EUR Hold''em No Limit - Level I (10/20) - 2009/06/02 19:00:00 ET
Table ''164321096 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Jc Js]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Jc Js]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164321096', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220018:0:NoLimit:SitAndGo', '2009-06-02 23:49:00', 'PokerStars Hand #27853220018: Tournament #164321096, €2.70+€0.30 EUR Hold''em No Limit - Level III (25/50) - 2009/06/02 19:49:00 ET
Table ''164321096 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Ac 5c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164321096', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164321233:0:Unknown:Invalid', '164321233', 1, 1, 550, 1, 1336, 1, 2, 9, 9, '2009-08-12 03:10:00', '2009-08-12 04:08:00', 3480.0, 1, 'Hero', '1:Alice
2:Hero
3:Bob
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220019:0:NoLimit:SitAndGo', '2009-08-12 03:10:00', 'PokerStars Hand #27853220019: Tournament #164321233, $4.95+$0.55 USD Hold''em No Limit - Level I (10/20) - 2009/08/11 23:10:00 ET
Table ''164321233 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [6h 6s]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [6h 6s]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164321233', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220020:0:NoLimit:SitAndGo', '2009-08-12 04:06:00', 'PokerStars Hand #27853220020: Tournament #164321233, $4.95+$0.55 USD Hold''em No Limit - Level III (25/50) - 2009/08/12 00:06:00 ET
Table ''164321233 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [4d 4c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164321233', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164321370:0:Unknown:Invalid', '164321370', 1, 1, 200, 1, 0, 1, 8, 9, 9, '2009-10-05 22:30:00', '2009-10-05 23:35:00', 3900.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Eve
5:Frank
6:Gina
7:Hugo
8:Hero
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220021:0:NoLimit:SitAndGo', '2009-10-05 22:30:00', 'PokerStars Hand #27853220021: Tournament #164321370, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2009/10/05 18:30:00 ET
Table ''164321370 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Qh Qd]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Qh Qd]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164321370', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220022:0:NoLimit:SitAndGo', '2009-10-05 23:33:00', 'PokerStars Hand #27853220022: Tournament #164321370, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2009/10/05 19:33:00 ET
Table ''164321370 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Ad Jd]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164321370', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164321507:0:Unknown:Invalid', '164321507', 1, 1, 300, 2, 486, 2, 3, 9, 9, '2009-12-24 20:00:00', '2009-12-24 21:12:00', 4320.0, 1, 'Hero', '1:Alice
2:Bob
3:Hero
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220023:0:NoLimit:SitAndGo', '2009-12-24 20:00:00', 'PokerStars Hand #27853220023: Tournament #164321507, €2.70+€0.30 EUR Hold''em No Limit - Level I (10/20) - 2009/12/24 15:00:00 ET
Table ''164321507 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [8s 6s]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [8s 6s]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164321507', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220024:0:NoLimit:SitAndGo', '2009-12-24 21:10:00', 'PokerStars Hand #27853220024: Tournament #164321507, €2.70+€0.30 EUR Hold''em No Limit - Level III (25/50) - 2009/12/24 16:10:00 ET
Table ''164321507 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Tc 9c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164321507', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164321644:0:Unknown:Invalid', '164321644', 1, 1, 200, 1, 810, 1, 1, 9, 9, '2010-01-10 01:00:00', '2010-01-10 01:39:00', 2340.0, 1, 'Hero', '1:Hero
2:Alice
3:Bob
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220025:0:NoLimit:SitAndGo', '2010-01-10 01:00:00', 'PokerStars Hand #27853220025: Tournament #164321644, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2010/01/09 20:00:00 ET
Table ''164321644 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Ac Ad]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Ac Ad]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164321644', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220026:0:NoLimit:SitAndGo', '2010-01-10 01:37:00', 'PokerStars Hand #27853220026: Tournament #164321644, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2010/01/09 20:37:00 ET
Table ''164321644 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Qs Qc]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164321644', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164321781:0:Unknown:Invalid', '164321781', 1, 1, 550, 1, 0, 1, 4, 9, 9, '2010-01-11 02:45:00', '2010-01-11 03:31:00', 2760.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Hero
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220027:0:NoLimit:SitAndGo', '2010-01-11 02:45:00', 'PokerStars Hand #27853220027: Tournament #164321781, $4.95+$0.55 USD Hold''em No Limit - Level I (10/20) - 2010/01/10 21:45:00 ET
Table ''164321781 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [9s 8d]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [9s 8d]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164321781', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220028:0:NoLimit:SitAndGo', '2010-01-11 03:29:00', 'PokerStars Hand #27853220028: Tournament #164321781, $4.95+$0.55 USD Hold''em No Limit - Level III (25/50) - 2010/01/10 22:29:00 ET
Table ''164321781 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Jc Ts]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164321781', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164321918:0:Unknown:Invalid', '164321918', 1, 1, 300, 2, 729, 2, 2, 9, 9, '2010-02-15 00:30:00', '2010-02-15 01:23:00', 3180.0, 1, 'Hero', '1:Alice
2:Hero
3:Bob
4:Dave
5:Eve
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220029:0:NoLimit:SitAndGo', '2010-02-15 00:30:00', 'PokerStars Hand #27853220029: Tournament #164321918, €2.70+€0.30 EUR Hold''em No Limit - Level I (10/20) - 2010/02/14 19:30:00 ET
Table ''164321918 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [Jc Js]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [Jc Js]
Alice: shows [Tc Td] (a pair of Tens)
Hero collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164321918', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220030:0:NoLimit:SitAndGo', '2010-02-15 01:21:00', 'PokerStars Hand #27853220030: Tournament #164321918, €2.70+€0.30 EUR Hold''em No Limit - Level III (25/50) - 2010/02/14 20:21:00 ET
Table ''164321918 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [Ac 5c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164321918', 'Hero');
INSERT INTO Tourney VALUES ('PokerStars:164322055:0:Unknown:Invalid', '164322055', 1, 1, 200, 1, 0, 1, 5, 9, 9, '2010-02-15 03:05:00', '2010-02-15 04:05:00', 3600.0, 1, 'Hero', '1:Alice
2:Bob
3:Dave
4:Eve
5:Hero
6:Frank
7:Gina
8:Hugo
9:Ines
', '1
', 'Alice
Bob
Hero
Dave
Eve
Frank
Gina
Hugo
Ines
');
INSERT INTO Hand VALUES ('PokerStars:27853220031:0:NoLimit:SitAndGo', '2010-02-15 03:05:00', 'PokerStars Hand #27853220031: Tournament #164322055, $1.80+$0.20 USD Hold''em No Limit - Level I (10/20) - 2010/02/14 22:05:00 ET
Table ''164322055 1'' 9-max Seat #1 is the button
Seat 1: Alice (1500 in chips)
Seat 2: Bob (1500 in chips)
Seat 3: Hero (1500 in chips)
Seat 5: Dave (1500 in chips)
Bob: posts small blind 10
Hero: posts big blind 20
*** HOLE CARDS ***
Dealt to Hero [6h 6s]
Dave: folds
Alice: raises 40 to 60
Bob: folds
Hero: calls 40
*** FLOP *** [2c 7d Jh]
Hero: checks
Alice: bets 80
Hero: calls 80
*** TURN *** [2c 7d Jh] [Qs]
Hero: checks
Alice: checks
*** RIVER *** [2c 7d Jh Qs] [3c]
Hero: bets 100
Alice: calls 100
*** SHOW DOWN ***
Hero: shows [6h 6s]
Alice: shows [Tc Td] (a pair of Tens)
Alice collected 490 from pot
*** SUMMARY ***
Total pot 490 | Rake 0
Board [2c 7d Jh Qs 3c]
', '164322055', 'Hero');
INSERT INTO Hand VALUES ('PokerStars:27853220032:0:NoLimit:SitAndGo', '2010-02-15 04:03:00', 'PokerStars Hand #27853220032: Tournament #164322055, $1.80+$0.20 USD Hold''em No Limit - Level III (25/50) - 2010/02/14 23:03:00 ET
Table ''164322055 1'' 9-max Seat #1 is the button
Seat 1: Alice (1320 in chips)
Seat 3: Hero (2010 in chips)
Seat 5: Dave (940 in chips)
Dave: posts small blind 25
Alice: posts big blind 50
*** HOLE CARDS ***
Dealt to Hero [4d 4c]
Hero: raises 100 to 150
Dave: folds
Alice: folds
Uncalled bet (100) returned to Hero
Hero collected 125 from pot
*** SUMMARY ***
Total pot 125 | Rake 0
', '164322055', 'Hero');
COMMIT;
