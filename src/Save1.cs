/*
 * Keeps the whole game state in one serializable Save object stored as JSON under the preferences
 * key "SV", and moves it to and from static fields of the other game classes. Awake either parses
 * the stored copy or fills first-run defaults, stores and re-reads them, and then copies every
 * field out to those statics. OnApplicationPause copies the statics back, stamps the local time
 * and writes. A static paused value links these to Update: a pause sets it to 1, LateUpdate turns
 * 1 into 4, and Update on 4 turns the time since the stamp into whole seconds for PDM and Office,
 * then settles at 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class Save1: MonoBehaviour {

    // slot saving

    [System.Serializable]
    public class Save
    {
        /// <summary>
        /// Each field is copied out in both branches of Awake and back in OnApplicationPause, so a
        /// new field needs all three places. JsonUtility matches stored JSON to fields by name, so
        /// renaming a field stops it from picking up its stored value.
        /// </summary>
        public int lvl1;
        public int lvl2;
        public int lvl3;
        public int lvl4;
        public int lvl5;

        public long profit1;
        public long profit2;
        public long profit3;
        public long profit4;
        public long profit5;

        public long score;
        public long da;
        public long hp;
        public long hpenemy1;
        public long hpenemy2;
        public long P;
        public long D;
        public long M;
        public int pS;
        public int dS;
        public int mS;
        public int pget;
        public int dget;
        public int mget;
        public int priceP;
        public int priceD;
        public int priceM;
        public int wascreatedcheck;
        public int HouseOnMain;
        public int CarOnMain;
        public int RoomOnMain;
        public int exp;
        public int nrj;
        public int page;
        public int Adv;
        public int MaxNRJ;
        public long BookPrice;
        public long CoursePrice;
        public long ProfPrice;
        public int OKprog;
        public int OKdesign;
        public int OKmusic;
        public int clickCreation;
        public int checkOK;
        public int skillpoints;
        public int maxskillpoints;
        public int design;
        public int music;
        public int programming;
        public int FinishClick;
        public int ProgClick;
        public int DesignClick;
        public int MusicClick;
        public int unlockPart;
        public int CreationGame;
        public int CreationGamePDM;
        public int checkPDMUnlock;
        public int checkOffice;
        public int MaxTimeComp;
        public int MaxTimePDM;
        public int NowCompTime;
        public int NowPDMTime;
        public int NowProcentGameDev;
        public int NowProcentPDM;
        public int MaxProcentGD;
        public int MaxProcentPDM;
        public long PriceCompTime;
        public long PricePDMTime;
        public long PriceGDProcent;
        public long PricePDMProcent;
        public int TutNow;
        public int shdied;
        public int shatt;
        public int DonateCheck;


        /// <summary>
        /// Some arrays are longer than the loops that copy them: House holds 16 but 13 entries are
        /// copied, Car 8 against 7 and Room 8 against 6. The trailing slots are written to JSON but
        /// never copied in either direction. The loop bounds must not exceed the lengths of the
        /// static arrays, or the copies throw.
        /// </summary>
        public int[] Time = new int[5];
        public int[] House = new int[16];
        public int[] Car = new int[8];
        public int[] Room = new int[8];

        public int[] Worker = new int[25];
        public int[] UpgradesProfit = new int[5];
        public int[] UpgradesSale = new int[5];
        public int[] UpgradesChance = new int[5];
        public int[] UnlockFloor = new int[4];
        /// <summary>
        /// Holds year, month, day, hour, minute and second of the last pause, in that order. It
        /// stays all zeros until the first pause, and Update skips the elapsed-time step while
        /// date[0] is 0.
        /// </summary>
        public int[] date = new int[6];
        public int Bal;
        public int[] Buyed = new int[2];
        public int[] Complete = new int[10];
        public int NowColor;
    }

    /// <summary>
    /// Shared by every copy step. Awake replaces this object with the one FromJson returns, so a
    /// reference to sv taken before Awake points to a Save that is no longer written.
    /// </summary>
    public static Save sv = new Save();
    /// <summary>
    /// Set to 2 together with paused each time the resume step in Update runs.
    /// </summary>
    public static int paused1;
    /// <summary>
    /// Runs before any Start in the loaded scene, so classes such as RoomShop see restored statics
    /// when their Start reads them. Both branches end in the same copy-out; only where sv comes
    /// from differs.
    /// </summary>
    void Awake()
    {
        // The key exists once any earlier run has passed through Awake, because the first-run
        // branch writes it too.
        if (PlayerPrefs.HasKey("SV"))
        {
            sv = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("SV"));
            Work.exp = sv.exp;
            Work.nrj = sv.nrj;
            People.Bal = sv.Bal;

            // Arrays are copied element by element into the static arrays. Those arrays must
            // already exist and hold at least as many entries as each loop bound: 2 for Buyed, 10
            // for Complete, and so on below.
            for (int i = 0; i < 2; i++)
            {
                People.Buyed[i] = sv.Buyed[i];
            }

            for (int i = 0; i < 10; i++)
            {
                People.Complete[i] = sv.Complete[i];
            }

            Shark.shatt = sv.shatt;
            Shark.shdied = sv.shdied;
            GameDev.page = sv.page;
            GameDev.DesignClick = sv.DesignClick;
            GameDev.FinishClick = sv.FinishClick;
            GameDev.MusicClick = sv.MusicClick;
            GameDev.ProgClick = sv.ProgClick;
            Shark.hp = sv.hp;
            Shark.da = sv.da;
            HouseShop.HouseOnMain = sv.HouseOnMain;
            CarShop.CarOnMain = sv.CarOnMain;
            // RoomShop indexes its seven-sprite array with this value, so the stored value must
            // lie in 0 to 6.
            RoomShop.RoomOnMain = sv.RoomOnMain;
            Home.score = sv.score;
            School.BookPrice = sv.BookPrice;
            School.CoursePrice = sv.CoursePrice;
            CarShop.CarOnMain = sv.CarOnMain;
            School.ProfPrice = sv.ProfPrice;
            School.skillpoints = sv.skillpoints;
            School.maxskillpoints = sv.maxskillpoints;
            School.design = sv.design;
            School.music = sv.music;
            School.programming = sv.programming;
            Shark.hpenemy1 = sv.hpenemy1;
            Shark.hpenemy2 = sv.hpenemy2;
            PDM.P = sv.P;
            PDM.D = sv.D;
            PDM.M = sv.M;
            PDM.pS = sv.pS;
            PDM.dS = sv.dS;
            PDM.mS = sv.mS;
            PDM.pget = sv.pget;
            PDM.dget = sv.dget;
            PDM.mget = sv.mget;
            PDM.priceP = sv.priceP;
            PDM.priceD = sv.priceD;
            PDM.priceM = sv.priceM;
            PDM.wascreatedcheck = sv.wascreatedcheck;
            GameDev.OKdesign = sv.OKdesign;
            GameDev.OKmusic = sv.OKmusic;
            GameDev.OKprog = sv.OKprog;
            GameDev.checkOK = sv.checkOK;
            GameDev.clickCreation = sv.clickCreation;
            GameDev.Adv = sv.Adv;
            Office.lvl1 = sv.lvl1;
            Office.profit1 = sv.profit1;
            Office.lvl2 = sv.lvl2;
            Office.profit2 = sv.profit2;
            Office.lvl3 = sv.lvl3;
            Office.profit3 = sv.profit3;
            Office.lvl4 = sv.lvl4;
            Office.profit4 = sv.profit4;
            Office.lvl5 = sv.lvl5;
            Office.profit5 = sv.profit5;
            GameDev.CreationGame = sv.CreationGame;
            Story.unlockPart = sv.unlockPart;
            PDM.checkPDMUnlock = sv.checkPDMUnlock;
            PDM.CreationGamePDM = sv.CreationGamePDM;
            Office.checkOffice = sv.checkOffice;

            Pelmseh.MaxTimeComp = sv.MaxTimeComp;
            Pelmseh.PriceCompTime = sv.PriceCompTime;
            Pelmseh.PricePDMTime = sv.PricePDMTime;
            Pelmseh.NowCompTime = sv.NowCompTime;
            Pelmseh.NowPDMTime = sv.NowPDMTime;
            Pelmseh.MaxTimePDM = sv.MaxTimePDM;
            Pelmseh.MaxProcentGD = sv.MaxProcentGD;
            Pelmseh.MaxProcentPDM = sv.MaxProcentPDM;
            Pelmseh.NowProcentGameDev = sv.NowProcentGameDev;
            Pelmseh.NowProcentPDM = sv.NowProcentPDM;
            Pelmseh.PricePDMProcent = sv.PricePDMProcent;
            Pelmseh.PriceGDProcent = sv.PriceGDProcent;
            People.NowColor = sv.NowColor;
            Work.MaxNRJ = sv.MaxNRJ;
            Donate.DonateCheck = sv.DonateCheck;
            LeftAndRight.TutNow = sv.TutNow;

            for (int i = 0; i < 13; i++)
            {
                HouseShop.House[i] = sv.House[i];
            }
            for (int i = 0; i < 7; i++)
            {
                CarShop.Car[i] = sv.Car[i];
            }
            // Entries 0 to 5 become RoomShop's ownership flags, which its Start and Update read.
            for (int i = 0; i < 6; i++)
            {
                RoomShop.Room[i] = sv.Room[i];
            }
            
            for (int i = 0; i < 5; i++)
            {
                Office.Time[i] = sv.Time[i];
            }
            
            for (int i = 0; i < 25; i++)
            {
                Office.Worker[i] = sv.Worker[i];
            }
            
            for (int i = 0; i < 5; i++)
            {
                Office.UpgradesProfit[i] = sv.UpgradesProfit[i];
            }
            for (int i = 0; i < 5; i++)
            {
                Office.UpgradesSale[i] = sv.UpgradesSale[i];
            }
            for (int i = 0; i < 5; i++)
            {
                Office.UpgradesChance[i] = sv.UpgradesChance[i];
            }
            for (int i = 0; i < 4; i++)
            {
                Office.UnlockFloor[i] = sv.UnlockFloor[i];
            }

        }
        else // первый запуск
        {
            // First-run defaults. Every field not set here keeps the zero it got when the Save was
            // created, so the arrays, exp, levels and skill values all start at 0. RoomOnMain
            // starts at 0, a valid sprite index for RoomShop, while HouseOnMain and CarOnMain
            // start at -1.
            sv.DonateCheck = 0;
            sv.shatt = 0;
            sv.shdied = 0;
            sv.TutNow = 1;
            sv.MaxNRJ = 100;
            sv.PricePDMProcent = 100000;
            sv.PriceGDProcent = 100000;
            sv.MaxProcentGD = 70;
            sv.MaxProcentPDM = 70;
            sv.PricePDMTime = 100000;
            sv.PriceCompTime = 100000;
            sv.MaxTimeComp = 50;
            sv.MaxTimePDM = 50;

            // Office receives these through the copy-out below; the five starting profits rise
            // from 10 to 2,000,000.
            sv.profit1 = 10;
            sv.profit2 = 10000;
            sv.profit3 = 100000;
            sv.profit4 = 500000;
            sv.profit5 = 2000000;


            sv.Time[0] = 2;
            sv.Time[1] = 20;
            sv.Time[2] = 60;
            sv.Time[3] = 120;
            sv.Time[4] = 240;

            sv.nrj = 100;
            


            sv.da = 10;
            sv.hp = 100;
            sv.pS = 9;
            sv.dS = 9;
            sv.mS = 9;

            sv.pget = 1;
            sv.dget = 1;
            sv.mget = 1;

            sv.wascreatedcheck = 0;

            sv.priceP = 500;
            sv.priceD = 505;
            sv.priceM = 510;

            sv.HouseOnMain = -1;
            sv.hpenemy1 = 10000000;
            sv.hpenemy2 = 50000000;


            sv.CarOnMain = -1;
            sv.RoomOnMain = 0;

            sv.BookPrice = 250;
            sv.score = 101;
            sv.CoursePrice = 650;
            sv.ProfPrice = 1000;


            sv.clickCreation = 100;

            // The defaults are stored immediately and read back, and reach the disk with the first
            // pause. The rest of this branch then loads from that copy exactly as the other branch
            // does.
            PlayerPrefs.SetString("SV", JsonUtility.ToJson(sv));
            sv = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("SV"));

            // From here the branch repeats the copy-out of the other branch in a different order.
            // A field added to one branch must also be added here.
            GameDev.MusicClick = sv.MusicClick;

            Work.exp = sv.exp;
            Work.nrj = sv.nrj;
            Shark.shatt = sv.shatt;
            Shark.shdied = sv.shdied;
            GameDev.FinishClick = sv.FinishClick;
            GameDev.ProgClick = sv.ProgClick;
            GameDev.DesignClick = sv.DesignClick;
            GameDev.page = sv.page;
            People.Bal = sv.Bal;
            for (int i = 0; i < 2; i++)
            {
                People.Buyed[i] = sv.Buyed[i];
            }

            for (int i = 0; i < 10; i++)
            {
                People.Complete[i] = sv.Complete[i];
            }

            CarShop.CarOnMain = sv.CarOnMain;
            Home.score = sv.score;
            HouseShop.HouseOnMain = sv.HouseOnMain;

            CarShop.CarOnMain = sv.CarOnMain;
            RoomShop.RoomOnMain = sv.RoomOnMain;

            School.BookPrice = sv.BookPrice;
            School.CoursePrice = sv.CoursePrice;
            School.ProfPrice = sv.ProfPrice;
            School.skillpoints = sv.skillpoints;
            School.maxskillpoints = sv.maxskillpoints;
            School.design = sv.design;
            School.music = sv.music;
            People.NowColor = sv.NowColor;
            School.programming = sv.programming;
            Shark.hpenemy1 = sv.hpenemy1;
            Shark.hpenemy2 = sv.hpenemy2;
            Shark.hp = sv.hp;
            Shark.da = sv.da;
            PDM.P = sv.P;
            PDM.D = sv.D;
            PDM.M = sv.M;
            PDM.pS = sv.pS;
            PDM.dS = sv.dS;
            PDM.mS = sv.mS;
            PDM.pget = sv.pget;
            PDM.dget = sv.dget;
            PDM.mget = sv.mget;
            PDM.priceP = sv.priceP;
            PDM.priceD = sv.priceD;
            PDM.priceM = sv.priceM;
            PDM.wascreatedcheck = sv.wascreatedcheck;
            GameDev.OKdesign = sv.OKdesign;
            GameDev.OKmusic = sv.OKmusic;
            GameDev.OKprog = sv.OKprog;
            GameDev.checkOK = sv.checkOK;
            GameDev.clickCreation = sv.clickCreation;
            GameDev.Adv = sv.Adv;

            Office.lvl1 = sv.lvl1;
            Office.profit1 = sv.profit1;
            Office.lvl2 = sv.lvl2;
            Office.profit2 = sv.profit2;
            Office.lvl3 = sv.lvl3;
            Office.profit3 = sv.profit3;
            Office.lvl4 = sv.lvl4;
            Office.profit4 = sv.profit4;
            Office.lvl5 = sv.lvl5;
            Office.profit5 = sv.profit5;
            GameDev.CreationGame = sv.CreationGame;
            Story.unlockPart = sv.unlockPart;
            PDM.checkPDMUnlock = sv.checkPDMUnlock;
            PDM.CreationGamePDM = sv.CreationGamePDM;
            Office.checkOffice = sv.checkOffice;

            Pelmseh.MaxTimeComp = sv.MaxTimeComp;
            Pelmseh.PriceCompTime = sv.PriceCompTime;
            Pelmseh.PricePDMTime = sv.PricePDMTime;
            Pelmseh.NowCompTime = sv.NowCompTime;
            Pelmseh.NowPDMTime = sv.NowPDMTime;
            Pelmseh.MaxTimePDM = sv.MaxTimePDM;
            Pelmseh.MaxProcentGD = sv.MaxProcentGD;
            Pelmseh.MaxProcentPDM = sv.MaxProcentPDM;
            Pelmseh.NowProcentGameDev = sv.NowProcentGameDev;
            Pelmseh.NowProcentPDM = sv.NowProcentPDM;
            Pelmseh.PriceGDProcent = sv.PriceGDProcent;
            Pelmseh.PricePDMProcent = sv.PricePDMProcent;
            Donate.DonateCheck = sv.DonateCheck;
            Work.MaxNRJ = sv.MaxNRJ;
            LeftAndRight.TutNow = sv.TutNow;

            for (int i = 0; i < 5; i++)
            {
                Office.Time[i] = sv.Time[i];
            }
            for (int i = 0; i < 13; i++)
            {
                HouseShop.House[i] = sv.House[i];
            }
            for (int i = 0; i < 7; i++)
            {
                CarShop.Car[i] = sv.Car[i];
            }
            for (int i = 0; i < 6; i++)
            {
                RoomShop.Room[i] = sv.Room[i];
            }

            for (int i = 0; i < 25; i++)
            {
                Office.Worker[i] = sv.Worker[i];
            }
            for (int i = 0; i < 5; i++)
            {
                Office.UpgradesProfit[i] = sv.UpgradesProfit[i];
            }
            for (int i = 0; i < 5; i++)
            {
                Office.UpgradesSale[i] = sv.UpgradesSale[i];
            }
            for (int i = 0; i < 5; i++)
            {
                Office.UpgradesChance[i] = sv.UpgradesChance[i];
            }
            for (int i = 0; i < 4; i++)
            {
                Office.UnlockFloor[i] = sv.UnlockFloor[i];
            }

        }
    }
    /// <summary>
    /// States of the resume step: 4 means elapsed time is due, 1 means a pause has just saved, 2
    /// means idle. Starting at 4 makes the first Update after launch compute the time since the
    /// last saved pause, so offline time is counted on a cold start as well as on a resume.
    /// </summary>
    public static int paused = 4;
    /// <summary>
    /// Turns the 1 left by OnApplicationPause into 4, so the elapsed time is measured in a later
    /// Update, once frames run again.
    /// </summary>
    private void LateUpdate()
    {
        if (paused == 1)
        {
            paused = 4;
        }
    }

    void Update()
    {

        if (paused == 4)
        {
            // Skipped while no pause has stamped a date. Example: with a stamp 10 minutes 5
            // seconds before this Update, ts is 605 seconds, and both PDM.ts and Office.ts get
            // 605.
            if (sv.date[0] != 0)
            {
                // The stamp has only whole seconds and both sides are local time. A clock or
                // time-zone change between save and resume shifts the result, and it comes out
                // negative if the clock now reads earlier than the stamp.
                System.DateTime savedTime = new
                    System.DateTime(sv.date[0], sv.date[1], sv.date[2], sv.date[3], sv.date[4], sv.date[5]);
                System.TimeSpan ts = System.DateTime.Now - savedTime;

                // The cast drops the fraction toward zero, so 605.9 seconds becomes 605.
                PDM.ts = (long)ts.TotalSeconds;
                Office.ts = (long)ts.TotalSeconds;
            }

            // Leaving 4 makes this run once per resume; until the next pause sets 1, LateUpdate
            // and Update do nothing.
            paused = 2;
            paused1 = 2;
        }
    }

    //automatically save game when paused.
    void OnApplicationPause(bool pause)
    {
        // Only the pausing call saves. The matching call with false on resume does nothing here;
        // the resume work runs through paused instead.
        if (pause)
        {
            
            // Copy counts match those in Awake, so the same entries round-trip.
            for (int i = 0; i < 13; i++)
            {
                sv.House[i] = HouseShop.House[i];
            }
            for (int i = 0; i < 7; i++)
            {
                sv.Car[i] = CarShop.Car[i];
            }
            for (int i = 0; i < 6; i++)
            {
                sv.Room[i] = RoomShop.Room[i];
            }
            sv.shatt = Shark.shatt;
            sv.shdied = Shark.shdied;
            sv.hp = Shark.hp;
            sv.da = Shark.da;
            sv.NowColor = People.NowColor;
            sv.FinishClick = GameDev.FinishClick;
            sv.MusicClick = GameDev.MusicClick;
            sv.CarOnMain = CarShop.CarOnMain;
            sv.DesignClick = GameDev.DesignClick;
            sv.ProgClick = GameDev.ProgClick;
            sv.page = GameDev.page;
            sv.score = Home.score;
            sv.skillpoints = School.skillpoints;
            sv.maxskillpoints = School.maxskillpoints;
            sv.BookPrice = School.BookPrice;
            sv.CoursePrice = School.CoursePrice;
            sv.ProfPrice = School.ProfPrice;
            sv.design = School.design;
            sv.music = School.music;
            sv.programming = School.programming;
            sv.exp = Work.exp;
            sv.nrj = Work.nrj;
            sv.Bal = People.Bal;

            for (int i = 0; i < 2; i++)
            {
                sv.Buyed[i] = People.Buyed[i];
            }

            for (int i = 0; i < 10; i++)
            {
                sv.Complete[i] = People.Complete[i];
            }
            sv.HouseOnMain = HouseShop.HouseOnMain;
            sv.CarOnMain = CarShop.CarOnMain;
            sv.RoomOnMain = RoomShop.RoomOnMain;
            sv.hpenemy1 = Shark.hpenemy1;
            sv.hpenemy2 = Shark.hpenemy2;
            sv.P = PDM.P;
            sv.D = PDM.D;
            sv.M = PDM.M;
            sv.pS = PDM.pS;
            sv.dS = PDM.dS;
            sv.mS = PDM.mS;
            sv.pget = PDM.pget;
            sv.dget = PDM.dget;
            sv.mget = PDM.mget;
            sv.priceP = PDM.priceP;
            sv.priceD = PDM.priceD;
            sv.priceM = PDM.priceM;
            sv.OKdesign = GameDev.OKdesign;
            sv.OKmusic = GameDev.OKmusic;
            sv.checkOK = GameDev.checkOK;
            sv.OKprog = GameDev.OKprog;
            sv.Adv = GameDev.Adv;
            sv.clickCreation = GameDev.clickCreation;
            sv.wascreatedcheck = PDM.wascreatedcheck;
            sv.profit1 = Office.profit1;
            sv.lvl1 = Office.lvl1;
            sv.profit2 = Office.profit2;
            sv.lvl2 = Office.lvl2;
            sv.profit3 = Office.profit3;
            sv.lvl3 = Office.lvl3;
            sv.profit4 = Office.profit4;
            sv.lvl4 = Office.lvl4;
            sv.profit5 = Office.profit5;
            sv.lvl5 = Office.lvl5;
            sv.unlockPart = Story.unlockPart;
            sv.CreationGame = GameDev.CreationGame;
            sv.checkPDMUnlock = PDM.checkPDMUnlock;
            sv.CreationGamePDM = PDM.CreationGamePDM;
            sv.checkOffice = Office.checkOffice;

            sv.MaxTimeComp = Pelmseh.MaxTimeComp;
            sv.PriceCompTime = Pelmseh.PriceCompTime;
            sv.PricePDMTime = Pelmseh.PricePDMTime;
            sv.NowCompTime = Pelmseh.NowCompTime;
            sv.NowPDMTime = Pelmseh.NowPDMTime;
            sv.MaxTimePDM = Pelmseh.MaxTimePDM;
            sv.MaxProcentGD = Pelmseh.MaxProcentGD;
            sv.MaxProcentPDM = Pelmseh.MaxProcentPDM;
            sv.NowProcentGameDev = Pelmseh.NowProcentGameDev;
            sv.NowProcentPDM = Pelmseh.NowProcentPDM;
            sv.PriceGDProcent = Pelmseh.PriceGDProcent;
            sv.PricePDMProcent = Pelmseh.PricePDMProcent;
            sv.MaxNRJ = Work.MaxNRJ;
            sv.TutNow = LeftAndRight.TutNow;
            sv.DonateCheck = Donate.DonateCheck;
            // These bounds must stay equal to the ones in Awake. Otherwise entries are saved but
            // not restored, or restored but not saved.
            for (int i = 0; i < 5; i++)
            {
                sv.Time[i] = Office.Time[i];
            }
            for (int i = 0; i < 25; i++)
            {
                sv.Worker[i] = Office.Worker[i];
            }
            for (int i = 0; i < 5; i++)
            {
                sv.UpgradesChance[i] = Office.UpgradesChance[i];
            }
            for (int i = 0; i < 5; i++)
            {
                sv.UpgradesSale[i] = Office.UpgradesSale[i];
            }
            for (int i = 0; i < 5; i++)
            {
                sv.UpgradesProfit[i] = Office.UpgradesProfit[i];
            }
            for (int i = 0; i < 4; i++)
            {
                sv.UnlockFloor[i] = Office.UnlockFloor[i];
            }

            // Now is read once, so all the components come from the same instant. The year is at
            // least 1 here, which is what the resume check relies on.
            System.DateTime now = System.DateTime.Now;
            sv.date[0] = now.Year;
            sv.date[1] = now.Month;
            sv.date[2] = now.Day;
            sv.date[3] = now.Hour;
            sv.date[4] = now.Minute;
            sv.date[5] = now.Second;

            // Overwrites the whole previous string under "SV"; Awake reads it back on the next
            // launch.
            PlayerPrefs.SetString("SV", JsonUtility.ToJson(sv));
            // Preferences are otherwise written to disk only on quit, and a paused app may be
            // killed without one.
            PlayerPrefs.Save();
            // Marks that a save has just happened. LateUpdate turns it into 4, so the time away
            // from this stamp is computed after resume.
            paused = 1;
        }
    }
}
