/*
 * Builds the fixed table of Color Ball level settings. A single constructor fills a 121-slot array
 * with one GameLevelSpecs per level. Each entry is made from literal numbers, ball-type and speed
 * enums, three flags, two GoalMode values, a Skill value and a message string. Slots 0–39 use
 * GoalMode.easy, 40–79 use GoalMode.med and 80–120 use GoalMode.hard, and each run walks through
 * much the same blocks: Skill.s, then Skill.sc, then Skill.scs. Nothing here reads or changes the
 * table after construction; callers index the public array directly, so the whole table is ready
 * as soon as the object exists.
 */
using System;
using System.Linq;

namespace ColorBallXna
{
    /// <summary>
    /// Holds no state other than the level table. Each new GameLevel allocates its own 121 fresh
    /// GameLevelSpecs objects. Two instances therefore hold separate tables with equal contents,
    /// not a shared one, and a change made through one instance's array is not seen through
    /// another.
    /// </summary>
    public class GameLevel
    {
        /// <summary>
        /// Indexed from zero: slot n is the level the player sees as level n+1. For example,
        /// levels[0] carries the welcome text, and levels[22] says "only level 23". Valid indices
        /// are 0 through 120; any other index throws IndexOutOfRangeException. Every slot is
        /// assigned in the constructor, so none is null right after construction. The field is
        /// public and writable, though, so any code can swap the array or overwrite or null out
        /// single entries later.
        /// </summary>
        public GameLevelSpecs[] levels;
                
        /// <summary>
        /// The array length is the literal 121. A new level needs that number raised, or its
        /// assignment throws IndexOutOfRangeException, and a slot left unassigned stays null. The
        /// values follow visible patterns in blocks of four. In slots 0–3 the first argument steps
        /// 32, 29, 26, 23 while the fifth of the six middle integers steps 16, 14, 12, 10. The
        /// third flag is true only where the second GoalMode is none, in slots 0–7, 40–47 and
        /// 80–87. BallSpeed.fast and the leading 75, 12, 16 appear only in slot 120. The
        /// assignments do not depend on one another, so their order does not matter.
        /// </summary>
        public GameLevel()
        {
            //authored levels = 121
            levels = new GameLevelSpecs[121];

            //level 1--
            //what you want to teach player: how to shoot, make goals
            levels[0] = new GameLevelSpecs(32, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 16, 20,
                false, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "Welcome to Color Ball! The first level is easy.  You have to throw the balls ^into the goal with your finger.  Get them moving fast enough to enter the ^goal.  You can master the SHOOTING SKILL on this level.");
            
            //level 2--
            //increase goals needed
            levels[1] = new GameLevelSpecs(29, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 14, 20,
                false, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "This level is easy peazy, work on your SHOOTING SKILL and get ^the target number of goals before the time runs out.");

            //level 3--
            //increase goals needed -decrease time
            levels[2] = new GameLevelSpecs(26, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 12, 20,
                false, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "Keep working on your SHOOTING SKILL and get the target number ^of goals before the time runs out.  You have less time on this level than ^before.");

            //level 4--
            //increase goals needed - decrease time
            levels[3] = new GameLevelSpecs(23, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 10, 20,
                false, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "Ah! The last SHOOTING SKILL level.  Next up, some new ^experiences for you!  Get ready for deactivated goals!!");

            //level 5 --
            //balls fall out of goal - lose skill
            levels[4] = new GameLevelSpecs(36, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 6, 14, 20,
                true, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "Now hear this!  New in this level... random deactivated goals!  Get ^ready to practice your SHOOTING SKILLS.");

            //level 6 --
            //introduce balls falling out of goal - increase goals
            levels[5] = new GameLevelSpecs(34, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 6, 12, 20,
                true, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "You're still in the learning stages but no worries, a few more ^levels and we'll add something new for ya, promise.");

            //level 7 --
            //balls falling out of goal - increase goals - decrease time
            levels[6] = new GameLevelSpecs(32, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 6, 10, 20,
                true, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "Similar to level 6 except now you have less time to make more ^goals.  Eeek :(");

            //level 8 --
            //balls falling out of goal - increase goals - decrease time
            levels[7] = new GameLevelSpecs(30, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 6, 8, 20,
                true, false, true,
                GoalMode.easy, GoalMode.none,
                Skill.s, "Wow, you're almost ready for some new challenges.  Just have to ^complete this level.  No pressure though.");

            //level 9 --
            //two open goals
            levels[8] = new GameLevelSpecs(32, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 20, 20,
                false, false, false,
                GoalMode.easy, GoalMode.easy,
                Skill.s, "Let's make things a little more interesting, shall we?  Now we ^have multiple goals but we'll keep them on for you.  Sound like fun? ^Good luck.");

            //level 10 --
            //two open goals - decrease time
            levels[9] = new GameLevelSpecs(29, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 18, 20,
                false, false, false,
                GoalMode.easy, GoalMode.easy,
                Skill.s, "Enjoying the multiple goals?  Get ready for more.");

            //level 11 --
            //two open goals - decrease time
            levels[10] = new GameLevelSpecs(26, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 16, 20,
                false, false, false,
                GoalMode.easy, GoalMode.easy,
                Skill.s, "You must be an expert at the SHOOTING SKILL now, huh?  No ^worries, we'll be adding some new challenges soon.");

            //level 12 --
            //two open goals - decrease time
            levels[11] = new GameLevelSpecs(23, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 14, 20,
                false, false, false,
                GoalMode.easy, GoalMode.easy,
                Skill.s, "Get ready to rock!  You've got to get past this level before we add ^a new dynamic to the game.  Hmmmm, I wonder what it could be?");

            //level 13 --
            //multiple open balls fall out
            levels[12] = new GameLevelSpecs(32, 10, 16,
                BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                5, 1, 4, 8, 16, 20,
                true, false, false,
                GoalMode.easy, GoalMode.easy,
                Skill.s, "Let's up the stakes, eh?  We'll keep the multiple goals but now ^we'll have them randomly turn off.  Diabolical!");

            //level 13 --
            //multiple open balls fall out
            levels[13] = new GameLevelSpecs(29, 10, 16,
                    BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 8, 14, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.s, "Enjoying the random multiple goals?  Good, you keep playing ^and I'll think up the next challenge.");

            //level 14 --
            //multiple open balls fall out - decrease time
            levels[14] = new GameLevelSpecs(26, 10, 16,
                    BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 8, 12, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.s, "Keep on truckin', I have an interesting new challenge to add when ^you get to level 17.");

            //level 15 --
            //multiple open balls fall out - decrease time
            levels[15] = new GameLevelSpecs(23, 10, 16,
                    BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 8, 10, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.s, "Awesome!  You almost made it, this is the last level before we ^add a new dynamic to the game.  Enjoy!");

            //level 16 --
            //introduce combining skill - split one ball to make two colors
            levels[16] = new GameLevelSpecs(36, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 8, 8, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "This is the first level you will have to use your COMBINING SKILL ^in.  Double tap a secondary color ball (purple, green, orange) ^to split it into two balls.");
                        
            //level 17 --
            //combining skill - no change
            levels[17] = new GameLevelSpecs(33, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 8, 8, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "Some more practice for your COMBINING SKILL - find a set of ^fingers that works for you and try, try again, you'll get it.");

            //level 18 --
            //combining skill - decrease time
            levels[18] = new GameLevelSpecs(30, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 8, 6, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "See, you're getting the hang of it.  Almost time to add a new ^dynamic to the game.  Should I make it harder or easier? Hmmmmmm... ^decisions... decisions.");
                        
            //level 19 --
            //easier - combining skill - decrease time
            levels[19] = new GameLevelSpecs(29, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 8, 6, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "Wow, this level looks easy.  Eureka!  I know what to change in ^the next level!!");

            //level 20 --
            //harder - combining skill - decrease time
            levels[20] = new GameLevelSpecs(36, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "Well you knew I wasn't going to make it easier, right?  Same as ^the last except they move fast - uh - err... almost had it :/");
            
            //level 21 --
            //easier - combining skill - decreased time
            levels[21] = new GameLevelSpecs(33, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "I couldn't slow things down for you this level, but I could take ^some more of those precious seconds off of the clock.");

            //level 22 --
            //easier - combining skill - decrease time
            levels[22] = new GameLevelSpecs(30, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "Wow, only level 23 and I'm already running out of ideas to describe ^these levels.");

            //level 23 --
            //easier - combining skill - decrease time
            levels[23] = new GameLevelSpecs(29, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.easy, GoalMode.easy,
                    Skill.sc, "Good work!  I was getting bored of these levels too.  Time to add ^something new into the mix.  Surprise is coming next level.");
            
            //level 24 --
            //complex combining skill - separation skill
            levels[24] = new GameLevelSpecs(36, 6, 10,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
               5, 1, 4, 10, 16, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Announcing for the first time you will learn to master the ^SEPARATION SKILL. Just double tap a ball of secondary color ^(green, orange, purple) to split it into two balls.");

            //level 25 --
            //separation skill - no change
            levels[25] = new GameLevelSpecs(34, 6, 10,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
               5, 1, 4, 10, 14, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Wow, now you have been exposed to all the skills in the world of ^Color Ball! We'll give you some more time to master the ^SEPARATION SKILL.");

            //level 26 --
            //separation skill - decrease time
            levels[26] = new GameLevelSpecs(32, 6, 10,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
               5, 1, 4, 10, 12, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Getting the hang of it?  Well you'd better be. You're gonna need ^this skill.  Press the right button twice in a row to split ^a secondary color ball.  Press confidently!");
            
            //level 27 --
            //separation skill - decrease time
            levels[27] = new GameLevelSpecs(30, 6, 10,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
               5, 1, 4, 10, 10, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Did they just use confident as a verb in the last level description?  ^I think they did.");

            //level 28 --
            //separation skill - double time - increase speed
            levels[28] = new GameLevelSpecs(40, 6, 12,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
               5, 1, 4, 10, 20, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Same as the last level except now we've increased the speed.  ^Enjoy!  Remember, if at first you don't succeed try - try - again.");

            //level 29 --
            //separation skill 
            levels[29] = new GameLevelSpecs(38, 6, 12,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
               5, 1, 4, 10, 18, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Keep working on those SEPARATION SKILLS, you're almost done.  ^In case you haven't noticed I change things up every fourth level.");

            //level 30 --
            //separation skill
            levels[30] = new GameLevelSpecs(36, 6, 12,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
               5, 1, 4, 10, 16, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "What, another one of these? Damn, what did I sign up for?  You ^know there's over a hundred levels, right?");

            //level 31 --
            //separation skill
            levels[31] = new GameLevelSpecs(34, 6, 12,
               BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
               5, 1, 4, 10, 14, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Ah, nicely done.  You are one level away from having a new ^dynamic added to the game.");

            //level 32 --
            //separation skill - combining skill
            levels[32] = new GameLevelSpecs(48, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.slow,
               5, 1, 4, 10, 20, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Let's switch things up a little bit.  Now the goals can be any ^color and the balls can be any color.  Have fun!");

            //level 33 --
            //separation skill - combining skill - decrease time
            levels[33] = new GameLevelSpecs(46, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.slow,
               5, 1, 4, 10, 18, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "These levels are the best.  Nothing to do but shoot colored globes ^around.");

            //level 34 --
            //separation skill - combining skill - decrease time
            levels[34] = new GameLevelSpecs(44, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.slow,
               5, 1, 4, 10, 16, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Almost done with this section of levels, going to be adding a new ^dynamic to the game very soon.");

            //level 35 --
            //separation skill - combining skill - decrease time
            levels[35] = new GameLevelSpecs(42, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.slow,
               5, 1, 4, 10, 14, 20,
               true, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Nicely done, only one level left before a new dynamic is added to ^the game.");

            //level 36 --
            //separation skill - combining skill - increase speed
            levels[36] = new GameLevelSpecs(50, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.medium,
               5, 1, 4, 10, 20, 20,
               false, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Hmmm, let's keep things the same only speed 'em up a bit!");

            //level 37 --
            //separation - combining - speed - decrease time
            levels[37] = new GameLevelSpecs(48, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.medium,
               5, 1, 4, 10, 18, 20,
               false, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Having trouble keeping up are you?  No worries, you'll get used to ^it.");

            //level 38 --
            //separation - combining - speed - decrease time
            levels[38] = new GameLevelSpecs(46, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.medium,
               5, 1, 4, 10, 16, 20,
               false, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "You have no idea how close you are to completing 30% of all the ^levels?  Well get excited, if you're standing... sit down.  One level ^away, bam!");

            //level 39 --
            //separation - combining - speed - decrease time
            levels[39] = new GameLevelSpecs(44, 10, 16,
               BallType.both, BallType.both, BallType.both, BallSpeed.medium,
               5, 1, 4, 10, 14, 20,
               false, false, false,
               GoalMode.easy, GoalMode.easy,
               Skill.scs, "Congrats! You've made it quite far into the universe that is ^Color Ball levels.  We've got something very interesting in store for you ^on the next level.  Good luck!");
                        
            //NEW SET OF LEVELS @@@@@@><><><><><><><><><><><><><><><><><><><><><><><><${+}
            
            //MED SET @@@@@@><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>

            //level 40 --
            //shoot at medium difficulty
            levels[40] = new GameLevelSpecs(32, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 16, 20,
                  false, false, true,
                  GoalMode.med, GoalMode.none,
                  Skill.s, "Things are getting a bit more interesting.  The goals are now set ^to the difficulty setting of MEDIUM.  Let's check your SHOOTING SKILL ^at this difficulty.");

            //level 41 --
            //shooting skill - decrease time
            levels[41] = new GameLevelSpecs(29, 10, 16,
                   BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                   5, 1, 4, 8, 14, 20,
                   false, false, true,
                   GoalMode.med, GoalMode.none,
                   Skill.s, "You should be used to this kind of straight forward level by now :)");

            //level 42 --
            //shooting skill - decrease time
            levels[42] = new GameLevelSpecs(26, 10, 16,
                   BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                   5, 1, 4, 8, 12, 20,
                   false, false, true,
                   GoalMode.med, GoalMode.none,
                   Skill.s, "Almost there, two more levels and we'll change things up again.");

            //level 43 --
            //shooting skill - decrease time
            levels[43] = new GameLevelSpecs(23, 10, 16,
                   BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                   5, 1, 4, 8, 10, 20,
                   false, false, true,
                   GoalMode.med, GoalMode.none,
                   Skill.s, "Last level to practice your SHOOTING SKILLS at the MEDIUM ^difficulty setting.");

            //--medium 4 - double open goals

            //level 44 --
            //balls fall out of goal - shooting skill
            levels[44] = new GameLevelSpecs(36, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 14, 20,
                  true, false, true,
                  GoalMode.med, GoalMode.none,
                  Skill.s, "I know, I know, you don't want me to make it more difficult.  ^You want me to make it easier.  But I do have a job to do.  So we're ^making the single open goal turn off randomly.");

            //level 45 --
            //balls fall out of goal - decrease time
            levels[45] = new GameLevelSpecs(34, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 12, 20,
                  true, false, true,
                  GoalMode.med, GoalMode.none,
                  Skill.s, "Same as the last level except less time and less required goals.");

            //level 46 --
            //balls fall out of goal - decrease time
            levels[46] = new GameLevelSpecs(32, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 10, 20,
                  true, false, true,
                  GoalMode.med, GoalMode.none,
                  Skill.s, "Hang in there, we're going to switch things up soon.  Two levels ^away from an interesting change.");

            //level 47 --
            //balls fall out of goal - decrease time
            levels[47] = new GameLevelSpecs(30, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 8, 20,
                  true, false, true,
                  GoalMode.med, GoalMode.none,
                  Skill.s, "Nice, you made it past one of the hardest sets of levels in the ^game.");
            
            //--medium 8 --two open goals for three levels
            
            //level 48 --
            //two open goals - shooting skill
            levels[48] = new GameLevelSpecs(32, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 20, 20,
                  false, false, false,
                  GoalMode.med, GoalMode.med,
                  Skill.s, "New in the next four levels... two goals that are always on.  ^You should be able to sink a bunch of color balls, now get to it!");

            //level 49 --
            //two open goals - decrease time
            levels[49] = new GameLevelSpecs(29, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 18, 20,
                  false, false, false,
                  GoalMode.med, GoalMode.med,
                  Skill.s, "You get the hang of it, same as the previous level just a little ^less time to make it more interesting for you.");

            //level 50 --
            //two open goals - decrease time
            levels[50] = new GameLevelSpecs(26, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 16, 20,
                  false, false, false,
                  GoalMode.med, GoalMode.med,
                  Skill.s, "Great, you're nearly half way through all the levels.  Only two ^more levels to go and we'll change things up again.");

            //level 51 --
            //two open goals - combining tip
            levels[51] = new GameLevelSpecs(23, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 14, 20,
                  false, false, false,
                  GoalMode.med, GoalMode.med,
                  Skill.s, "Here's a tip.  When separating secondary color balls use a quick ^double tap and bam the ball will split into two.");
                        
            //-double open goals - multiple open goals falling out - shooting skill
            
            //level 52 --
            //multiple balls fall - shooting
            levels[52] = new GameLevelSpecs(32, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 16, 20,
                  true, false, false,
                  GoalMode.med, GoalMode.med,
                  Skill.s, "Ah! You've made it.  New for the next four levels - we're keeping ^both goals but we're letting them turn off randomly.  Make your shots ^count.");
                        
            //level 53 --
            //multiple balls fall - decrease time
            levels[53] = new GameLevelSpecs(29, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 14, 20,
                  true, false, false,
                  GoalMode.med, GoalMode.med,
                  Skill.s, "So, are you even reading these descriptions?  All the color balls ^are made of cheese in this level!");
                        
            //level 54 --
            //multiple balls fall - decrease time
            levels[54] = new GameLevelSpecs(26, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 12, 20,
                  true, false, false,
                  GoalMode.med, GoalMode.med,
                  Skill.s, "We never use cheese for our color balls. I was just checking to ^see if you were listening.  Two more levels to complete then we'll change ^things up.");
                        
            //level 55 --
            //multiple balls fall - decrease time
            levels[55] = new GameLevelSpecs(23, 10, 16,
                 BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                 5, 1, 4, 8, 10, 20,
                 true, false, false,
                 GoalMode.med, GoalMode.med,
                 Skill.s, "You're soooo close.  This is the last level with this configuration ^then we'll add something new.");

            //--medium 12 
            //level 56 --
            //multiple open goals - combining skill
            levels[56] = new GameLevelSpecs(36, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 10, 8, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "You made it!  On this level we've made the goals secondary colors ^so you'll have to work on your COMBINING SKILL.  Drag two different ^primary color balls together to make one secondary color ball.");

            //level 57 --
            //multiple open goals - combining skill
            levels[57] = new GameLevelSpecs(33, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 10, 8, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "More of the same.  Here is a tip.  When grabbing two primary color ^balls try to use your thumb and index finder.  Then drag them together ^quickly to make a secondary color ball.");

            //level 58 --
            //multiple open goals - combining skill - decrease time
            levels[58] = new GameLevelSpecs(30, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "Only two more level to go before we change things up.  Good luck!");

            //level 59 --
            //multiple open goals - combining skill - decrease time
            levels[59] = new GameLevelSpecs(29, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "You have a few seconds to beat this level.  Detailed description I know.");

            //level 60 --
            //multiple open goals - combining skill - increase speed - decrease time
            levels[60] = new GameLevelSpecs(36, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "Yes! You made it.  New to the next four levels.... drum roll please... ^a speed increase.  You're lucky we only use FAST speed on the very ^last level, see if you can handle MEDIUM speed.");

            //level 61 --
            //multiple open goals - combining skill - medium speed
            levels[61] = new GameLevelSpecs(33, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "Are you getting used to the speed yet?");

            //level 62 --
            //multiple open goals - combining skill - medium speed - decrease time
            levels[62] = new GameLevelSpecs(30, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "Barely made it past that last one, huh?  Don't worry, only two more ^levels to go before we change things up.");

            //level 63 --
            //multiple open goals - combining skill - medium speed - decrease time
            levels[63] = new GameLevelSpecs(29, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.sc, "I'm running out of level description ideas... I mean... last level ^before we change things up again.");

            //--medium 16
            //level 64 --
            //multiple open goals - separation skill
            levels[64] = new GameLevelSpecs(36, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 16, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "Now you'll get to work on your SEPARATION skill.  New to this ^level goals are primary colors and the balls are secondary colors.  You'll ^have to split them to make a goal.");

            //level 65 --
            //multiple open goals - separation skill - no change
            levels[65] = new GameLevelSpecs(34, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 14, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "Meow.");

            //level 66 --
            //multiple open goals - separation skill - decrease time
            levels[66] = new GameLevelSpecs(32, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 12, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "Get out of there, kitty!  Sorry about that.  Just 2 more levels to go ^before we change things up again.");

            //level 67 --
            //multiple open goals - separation skill - decrease time
            levels[67] = new GameLevelSpecs(30, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 10, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "Nice, last level with this configuration. We'll add something new on ^the next level.");
            
            //level 68 --
            //multiple open goals - separation skill - decrease time - speed up
            levels[68] = new GameLevelSpecs(40, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 20, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "Let's speed things up a bit.  Same configuration as the last level ^but at MEDIUM speed.");
                        
            //level 69 --
            //multiple open goals - separation skill - decrease time - speed up
            levels[69] = new GameLevelSpecs(38, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 18, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "A lil more of the same for ya, but with slightly less time.");
                        
            //level 70 --
            //multiple open goals - separation skill - decrease time - speed 
            levels[70] = new GameLevelSpecs(36, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 16, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "Almost there, two more levels and we'll change things up.");
            
            //level 71 --
            //multiple open goals - separation skill - decrease time - speed
            levels[71] = new GameLevelSpecs(34, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 14, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "I can't believe you've managed to make it this far.  You must have ^nothing else... I mean... you must be a great Color Ball player.");

            //--double level 13
            //level 72 --
            //multiple open goals - separation skill - no change - both colors
            levels[72] = new GameLevelSpecs(48, 10, 16,
                   BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                   5, 1, 4, 10, 20, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "These next few levels are my favorite.  They are slow and use both ^secondary and primary colors.  Should be very easy for you.");
                        
            //level 73 --
            //multiple open goals - separation skill - decrease time - both colors
            levels[73] = new GameLevelSpecs(46, 10, 16,
                   BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                   5, 1, 4, 10, 18, 20,
                   true, false, false,
                   GoalMode.med, GoalMode.med,
                   Skill.scs, "Seems like you got the idea.  Let's take some time off the clock.  ^Can we take some time off of the clock please? Hey... oh nevermind, I'll ^just do it myself.");
                        
            //level 74 --
            //multiple open goals - separation skill - decrease time - both colors
            levels[74] = new GameLevelSpecs(44, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                    5, 1, 4, 10, 16, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.scs, "Hard to believe I narrated each and every one of these levels huh?  ^You're getting very close to the end now, almost 66% complete.");
                        
            //level 75 --
            //multiple open goals - separation skill - decrease time - both colors
            levels[75] = new GameLevelSpecs(42, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                    5, 1, 4, 10, 14, 20,
                    true, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.scs, "Last level with this configuration before we change things up.  ^Bust through it and keep on going.");

            //level 76 --
            //multiple open goals - separation skill - speed up - both colors
            levels[76] = new GameLevelSpecs(50, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 20, 20,
                    false, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.scs, "The next four levels are just like the last one except we've bumped ^up the speed a bit.  Good luck!");

            //level 77 --
            //multiple open goals - separation skill - speed up - decrease time - both colors
            levels[77] = new GameLevelSpecs(48, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 18, 20,
                    false, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.scs, "Enjoying how difficult it is to make a shot at this difficulty level?  ^I know I am.");
            
            //level 78 --
            //multiple open goals - separation skill - speed up - decrease time - both colors
            levels[78] = new GameLevelSpecs(46, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 16, 20,
                    false, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.scs, "Two more levels to go and then you'll reach difficulty level HARD.");
                        
            //level 79 --
            //multiple open goals - separation skill - speed up - decrease time - both colors
            levels[79] = new GameLevelSpecs(44, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 14, 20,
                    false, false, false,
                    GoalMode.med, GoalMode.med,
                    Skill.scs, "Well done, you've completed roughly 66% of the levels in the game ^and you're just about to finish the last level at the MEDIUM difficulty ^setting.");

            //HARD SET @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@

            //level 80 --
            //repeat first non-combining skills on HARD
            levels[80] = new GameLevelSpecs(32, 10, 16,
              BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
              5, 1, 4, 8, 16, 20,
              false, false, true,
              GoalMode.hard, GoalMode.none,
              Skill.s, "Welcome to the HARD difficulty levels.  The active goal area is now ^only two color balls wide.  Your shots will have to be very accurate if you ^want to survive.");
                        
            //level 81 --
            //shooting skill - decrease time
            levels[81] = new GameLevelSpecs(29, 10, 16,
                   BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                   5, 1, 4, 8, 14, 20,
                   false, false, true,
                   GoalMode.hard, GoalMode.none,
                   Skill.s, "I know... I know... why did I make things this difficult?  And how ^are you going to carry on without completely open goals.  You'll just have ^to dig deep.");

            //level 82 --
            //shooting skill - decrease time
            levels[82] = new GameLevelSpecs(26, 10, 16,
                   BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                   5, 1, 4, 8, 12, 20,
                   false, false, true,
                   GoalMode.hard, GoalMode.none,
                   Skill.s, "Only two more levels to go and we'll change up the configuration ^for you.");

            //level 83 --
            //shooting skill - decrease time
            levels[83] = new GameLevelSpecs(23, 10, 16,
                   BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                   5, 1, 4, 8, 10, 20,
                   false, false, true,
                   GoalMode.hard, GoalMode.none,
                   Skill.s, "Nicely done!  The trick to making these ultra difficult goals is ^to take your time on the shot.  Isolate the color balls you need and shoot ^them carefully.");

            //level 84 --
            //balls fall out of goal - shooting skill
            levels[84] = new GameLevelSpecs(36, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 12, 20,
                  true, false, true,
                  GoalMode.hard, GoalMode.none,
                  Skill.s, "The next four levels will be similar to the last level you just ^played except now we're letting the goals turn off randomly.  Wicked!");

            //level 85 --
            //balls fall out of goal - decrease time
            levels[85] = new GameLevelSpecs(34, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 10, 20,
                  true, false, true,
                  GoalMode.hard, GoalMode.none,
                  Skill.s, "Monku... is that you?");

            //level 86 --
            //balls fall out of goal - decrease time
            levels[86] = new GameLevelSpecs(32, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 8, 20,
                  true, false, true,
                  GoalMode.hard, GoalMode.none,
                  Skill.s, "I guess I just got a little stir crazy and started writing jibberish.  ^Two more levels and we'll change things up for you.");

            //level 87 --
            //balls fall out of goal - decrease time
            levels[87] = new GameLevelSpecs(30, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 6, 6, 20,
                  true, false, true,
                  GoalMode.hard, GoalMode.none,
                  Skill.s, "You're almost done, just hang in there.  Have you mastered ^the color ball long shot yet?  Better practice up.");

            //--double open goals - shooting skill
            
            //level 88 --
            //two open goals - shooting skill
            levels[88] = new GameLevelSpecs(32, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 16, 20,
                  false, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "Let's change things up a bit, on the next four levels you'll have ^two goals open the entire time.  Give it a whirl.");

            //level 89 --
            //two open goals - decrease time
            levels[89] = new GameLevelSpecs(29, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 14, 20,
                  false, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "More of the same, a little less time on this level though.");

            //level 90 --
            //two open goals - decrease time
            levels[90] = new GameLevelSpecs(26, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 12, 20,
                  false, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "You've only got two more levels with this configuration then ^we'll switch things up a bit.");

            //level 91 --
            //two open goals - decrease time
            levels[91] = new GameLevelSpecs(23, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 10, 20,
                  false, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "Last level with this configuration.  Get ready for some changes.");

            //-double open goals - multiple open goals falling out - shooting skill

            //level 92 --
            //multiple balls fall - shooting
            levels[92] = new GameLevelSpecs(32, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 14, 20,
                  true, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "Let's up the stakes, eh?  We'll keep the multiple goals but now ^we'll have them randomly turn off.  Diabolical!");

            //level 93 --
            //multiple balls fall - decrease time
            levels[93] = new GameLevelSpecs(29, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 12, 20,
                  true, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "Enjoying the random multiple goals?  Good, you keep playing ^and I'll think up the next challenge.");

            //level 94 --
            //multiple balls fall - decrease time
            levels[94] = new GameLevelSpecs(26, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 10, 20,
                  true, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "Keep on truckin', I have an interesting new challenge to add when ^you get to the next level.");

            //level 95 --
            //multiple balls fall - decrease time
            levels[95] = new GameLevelSpecs(23, 10, 16,
                  BallType.primary, BallType.primary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 8, 8, 20,
                  true, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.s, "Awesome!  You almost made it, this is the last level before we ^add a new dynamic to the game.  Enjoy!");
            
            //--double combining skill levels

            //level 96 --
            //multiple open goals - combining skill
            levels[96] = new GameLevelSpecs(36, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.sc, "Get ready to practice your COMBINING SKILL.  Use two ^fingers to grab two different colored balls at the same time.  Drag them ^towards one another and they will combine into a new ball!");

            //level 97 --
            //multiple open goals - combining skill
            levels[97] = new GameLevelSpecs(33, 10, 16,
                  BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                  5, 1, 4, 10, 6, 20,
                  true, false, false,
                  GoalMode.hard, GoalMode.hard,
                  Skill.sc, "Some more practice for your COMBINING SKILL - find a set of ^fingers that works for you and try, try again, you'll get it.");

            //level 98 --
            //multiple open goals - combining skill - decrease time
            levels[98] = new GameLevelSpecs(30, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.sc, "See, you're getting the hang of it.  Almost time to add a new ^dynamic to the game.  Should I make it harder or easier? Hmmmmmm... ^decisions... decisions.");

            //--double level 12
            //level 99 --
            //multiple open goals - combining skill - decrease time
            levels[99] = new GameLevelSpecs(29, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.slow,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.sc, "Eureka!  I know what to change in the next level!!");

            //100
            //level 100 --
            //multiple open goals - combining skill - increase speed - decrease time
            levels[100] = new GameLevelSpecs(36, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.sc, "Well you knew I wasn't going to make it easier, right?  Same as ^the last except they move fast - uh - err... almost had it :/");

            //level 101 --
            //multiple open goals - combining skill - medium speed
            levels[101] = new GameLevelSpecs(33, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 6, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.sc, "I couldn't slow things down for you this level, but I could take ^some more of those precious seconds off of the clock.");

            //level 102 --
            //multiple open goals - combining skill - medium speed - decrease time
            levels[102] = new GameLevelSpecs(30, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.sc, "Wow, totally running out of ideas to describe these levels.");

            //level 103 --
            //multiple open goals - combining skill - medium speed - decrease time
            levels[103] = new GameLevelSpecs(29, 10, 16,
                    BallType.primary, BallType.secondary, BallType.primary, BallSpeed.medium,
                    5, 1, 4, 10, 4, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.sc, "Good work!  I was getting bored of these levels, too.  Time to add ^something new into the mix.  Surprise is coming next level.");

            //--double triple combining skill / separation skill
            
            //level 104 --
            //multiple open goals - separation skill
            levels[104] = new GameLevelSpecs(36, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 14, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Announcing for the first time, you will learn to master the ^SEPARATION SKILL. Double tap a ball of secondary color ^(green, orange, purple) to split the ball in two.");

            //level 105 --
            //multiple open goals - separation skill - no change
            levels[105] = new GameLevelSpecs(34, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 12, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Wow, now you have been exposed to all the skills in the world of ^Color Ball! We'll give you some more time to master the ^SEPARATION SKILL.");

            //level 106 --
            //multiple open goals - separation skill - decrease time
            levels[106] = new GameLevelSpecs(32, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 10, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Getting the hang of it?  Well you'd better be, you're gonna need ^this skill.  The trick is to have the timing down when ^you double tap the ball. Press confidently!");

            //level 107 --
            //multiple open goals - separation skill - decrease time
            levels[107] = new GameLevelSpecs(30, 6, 10,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.slow,
                   5, 1, 4, 10, 8, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Did they just use confident as a verb in the last level description?  ^I think they did.");

            //level 108 --
            //multiple open goals - separation skill - decrease time - speed up
            levels[108] = new GameLevelSpecs(40, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 8, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Same as the last level except now we've increased the speed.  ^Enjoy!  Remember, if at first you don't succeed try - try - again.");

            //level 109 --
            //multiple open goals - separation skill - decrease time - speed up
            levels[109] = new GameLevelSpecs(38, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 8, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Keep working on those SEPARATION SKILLS, you're almost done.  ^In case you haven't noticed, I change things up every fourth level.");

            //level 110 --
            //multiple open goals - separation skill - decrease time - speed 
            levels[110] = new GameLevelSpecs(36, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 6, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "What, another one of these? Damn, what did I sign up for.  You ^know there's over a hundred levels, right?");

            //level 111 --
            //multiple open goals - separation skill - decrease time - speed
            levels[111] = new GameLevelSpecs(34, 6, 12,
                   BallType.secondary, BallType.primary, BallType.secondary, BallSpeed.medium,
                   5, 1, 4, 10, 6, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Ah, nicely done.  You are one level away from having a new ^dynamic added to the game.");

            //--double5 
            //level 112 --
            //multiple open goals - separation skill - no change - both colors
            levels[112] = new GameLevelSpecs(52, 10, 16,
                   BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                   5, 1, 4, 10, 18, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "Let's switch things up a little bit.  Now the goals can be any ^color and the balls can be any color.  Have fun!");

            //level 113 --
            //multiple open goals - separation skill - decrease time - both colors
            levels[113] = new GameLevelSpecs(50, 10, 16,
                   BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                   5, 1, 4, 10, 16, 20,
                   true, false, false,
                   GoalMode.hard, GoalMode.hard,
                   Skill.scs, "These levels are the best.  Nothing to do but shoot colored ^globes around.");

            //level 114 --
            //multiple open goals - separation skill - decrease time - both colors
            levels[114] = new GameLevelSpecs(48, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                    5, 1, 4, 10, 14, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.scs, "Almost done with this section of levels, going to be adding a ^new dynamic to the game very soon.");

            //level 115 --
            //multiple open goals - separation skill - decrease time - both colors
            levels[115] = new GameLevelSpecs(46, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.slow,
                    5, 1, 4, 10, 12, 20,
                    true, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.scs, "Nicely done, only one level left before a new dynamic is added ^to the game.");

            //level 116 --
            //multiple open goals - separation skill - speed up - both colors
            levels[116] = new GameLevelSpecs(52, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 18, 20,
                    false, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.scs, "Hmmm, let's keep things the same only speed 'em up a bit!");
                        
            //level 117 --
            //multiple open goals - separation skill - speed up - decrease time - both colors
            levels[117] = new GameLevelSpecs(50, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 16, 20,
                    false, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.scs, "Having trouble keeping up are you?  No worries, you'll get used ^to it.");
                        
            //level 118 --
            //multiple open goals - separation skill - speed up - decrease time - both colors
            levels[118] = new GameLevelSpecs(48, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 14, 20,
                    false, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.scs, "You have no idea how close you are to completing 99% of all the ^levels?  Well get excited, if you're standing... sit down.  One level ^away, bam!");

            //level 119 --
            //multiple open goals - separation skill - speed up - decrease time - both colors
            levels[119] = new GameLevelSpecs(46, 10, 16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.medium,
                    5, 1, 4, 10, 12, 20,
                    false, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.scs, "Congrats! You've made it quite far into the universe that is ^Color Ball levels.  We've got something very interesting in store for you ^on the next level.  Good luck!");

            //level 120 --
            //multiple open goals - separation skill - speed up - decrease time - both colors
            levels[120] = new GameLevelSpecs(75,12,16,
                    BallType.both, BallType.both, BallType.both, BallSpeed.fast,
                    5, 1, 4, 10, 25, 20,
                    false, false, false,
                    GoalMode.hard, GoalMode.hard,
                    Skill.scs, "The longest, fastest, most difficult level in the game.  You're ^gonna have to sit down to play this one.");
        }
    }
}
