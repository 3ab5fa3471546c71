using System.IO;
using System.Media;
using MineSwee___2.Properties;

namespace MineSwee___2
{
    // Plays the game's sounds from the resources, only while sounds are turned on

    static class GameSounds
    {
        public enum Sounds { NewGame, Lose, Win, Tick, Bomb, Flag, Open, Alert };

        // plays without waiting
        public static void play(Sounds sound)
        {
            if (Settings.Default.PlaySounds)
                new SoundPlayer(getStream(sound)).Play();
        }

        // plays and waits until the sound is over
        public static void playSync(Sounds sound)
        {
            if (Settings.Default.PlaySounds)
                new SoundPlayer(getStream(sound)).PlaySync();
        }

        // the resource stream of the same name
        private static Stream getStream(Sounds sound)
        {
            switch (sound)
            {
                case Sounds.NewGame: return Resources.newgame;
                case Sounds.Lose:    return Resources.lose;
                case Sounds.Win:     return Resources.win;
                case Sounds.Tick:    return Resources.tick;
                case Sounds.Bomb:    return Resources.bomb;
                case Sounds.Flag:    return Resources.flag;
                case Sounds.Open:    return Resources.open;
                default:             return Resources.alert;
            }
        }
    }
}
