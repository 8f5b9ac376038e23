/*
 * Runs a small side-scrolling shooter one frame at a time, but renders and plays nothing itself.
 * Each Sytavex.mainLoop call resets two 256-entry queues, then the title, play or result handler
 * appends RenderPrimitive draw requests and SoundPrimitive sound requests to them. All game state
 * lives in int arrays inside one Sytavex instance, mostly in 256-slot pools of eight ints where
 * [2] is 0 for a free slot or a kind code. During play each frame spawns objects from the stage
 * table, moves and draws every pool, rebuilds -1-terminated lists of live slots, then runs
 * collision checks over those lists. Call init once first, and setKeyState with 1 for pressed
 * before each frame.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Collections;
using System.Diagnostics;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class AlroLia {
    /// <summary>
    /// One queued draw request: the screen rectangle x, y, w, h, filled from the region at tx, ty
    /// of texture texId, where tw and th are the whole sheet size most callers pass, as in
    /// drawInt's 160×16 digit sheet. The fields are set only in the constructor. Equality covers
    /// all nine fields, and ordering runs texId, then x, then the rest in declaration order.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class RenderPrimitive : IEquatable<RenderPrimitive>, System.Collections.IStructuralEquatable, IComparable<RenderPrimitive>, IComparable, System.Collections.IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int textureId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int posX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int posY;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int width;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int height;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int texX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int texY;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int texWidth;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int texHeight;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int texId { get {
            return  this.textureId; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int x { get {
            return  this.posX; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public int y { get {
            return  this.posY; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public int w { get {
            return  this.width; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public int h { get {
            return  this.height; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public int tx { get {
            return  this.texX; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public int ty { get {
            return  this.texY; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public int tw { get {
            return  this.texWidth; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 8)]
        public int th { get {
            return  this.texHeight; }
        }
        public RenderPrimitive(int texId, int x, int y, int w, int h, int tx, int ty, int tw, int th)  {
            this.textureId = texId;
            this.posX = x;
            this.posY = y;
            this.width = w;
            this.height = h;
            this.texX = tx;
            this.texY = ty;
            this.texWidth = tw;
            this.texHeight = th;
        }
        /// <summary>
        /// Ordering goes by textureId, then posX, then CompareRenderPrimitiveRest; a null argument
        /// gives 1. The first two keys yield -1, 0 or 1, so textures 3 and 5 give -1 without
        /// looking at any position.
        /// </summary>
        public int CompareTo(RenderPrimitive obj) {
            if (this != null) {
                if (obj != null) {
                    RenderPrimitive thisDU = this;
                    RenderPrimitive objDU = obj;
                    int first = thisDU.textureId;
                    int second = objDU.textureId;
                    int idx1 = first < second ? -1 : first > second ? 1 : 0;
                    if (0 != idx1) {
                        return  idx1;
                    } else {
                        first = thisDU.posX;
                        second = objDU.posX;
                        int idx2 = first < second ? -1 : first > second ? 1 : 0;
                        if (0 != idx2) {
                            return  idx2;
                        } else {
                            return  AlroLia.CompareRenderPrimitiveRest(this, obj, null);
                        }
                    }
                } else {
                    return  1;
                }
            } else {
                if (obj != null) {
                    return  -1;
                } else {
                    return  0;
                }
            }
        }
        /// <summary>
        /// A null argument casts to null and gives 1; an object of another type makes the cast
        /// throw InvalidCastException instead of giving a result.
        /// </summary>
        public int CompareTo(System.Object obj) {
            return  this.CompareTo(((RenderPrimitive)obj));
        }
        /// <summary>
        /// Gives the same result as the typed CompareTo. A negative posX result returns at once,
        /// and a positive or zero one goes to CompareRenderPrimitiveRestWith, which returns the 1
        /// or moves on to posY.
        /// </summary>
        public int CompareTo(System.Object obj, IComparer comp) {
            RenderPrimitive objTemp = ((RenderPrimitive)obj);
            if (this != null) {
                if (objTemp != null) {
                    RenderPrimitive thisDU = this;
                    RenderPrimitive objDU = objTemp;
                    int first = thisDU.textureId;
                    int second = objDU.textureId;
                    int idx1 = first < second ? -1 : first > second ? 1 : 0;
                    if (0 != idx1) {
                        return  idx1;
                    } else {
                        first = thisDU.posX;
                        second = objDU.posX;
                        int idx2 = first < second ? -1 : first > second ? 1 : 0;
                        if (idx2 < 0) {
                            return  idx2;
                        } else {
                            return  AlroLia.CompareRenderPrimitiveRestWith(this, objTemp, idx2, null);
                        }
                    }
                } else {
                    return  1;
                }
            } else {
                if (objTemp != null) {
                    return  -1;
                } else {
                    return  0;
                }
            }
        }
        /// <summary>
        /// Hashes all nine fields through HashRenderPrimitive, so two records equal field for field
        /// get equal hashes.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if (this != null) {
                return  AlroLia.HashRenderPrimitive(this, null);
            } else {
                return  0;
            }
        }
        
        /// <summary>
        /// Goes through the structural overload with the generic equality comparer, so both
        /// GetHashCode forms give the same value.
        /// </summary>
        public override sealed int GetHashCode() {
            IEqualityComparer comp = LanguagePrimitives.GenericEqualityComparer;
            return  ((System.Collections.IStructuralEquatable)this).GetHashCode(comp);
        }
        /// <summary>
        /// False for null or any object that is not a RenderPrimitive; otherwise the nine-field
        /// match of EqualsRenderPrimitive.
        /// </summary>
        public bool Equals(System.Object obj, IEqualityComparer comp) {
            if (this != null) {
                RenderPrimitive objTemp = (obj as RenderPrimitive);
                if (objTemp != null) {
                    return  AlroLia.EqualsRenderPrimitiveWith(this, objTemp, null);
                } else {
                    return  false;
                }
            } else {
                return  obj == null;
            }
        }
        /// <summary>
        /// A null argument gives false through the null check in EqualsRenderPrimitive.
        /// </summary>
        public bool Equals(RenderPrimitive obj) {
            if (this != null) {
                return  AlroLia.EqualsRenderPrimitive(this, obj, null);
            } else {
                return  obj == null;
            }
        }
        
        public override sealed bool Equals(System.Object obj) {
            RenderPrimitive objTemp = (obj as RenderPrimitive);
            if (objTemp != null) {
                return  this.Equals(objTemp);
            } else {
                return  false;
            }
        }
    }
    
    /// <summary>
    /// One queued sound request, holding only the id setSE was given, such as shot_se 0 or stop_bgm
    /// 5. Equality, hashing and ordering all go by that id alone.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SoundPrimitive : IEquatable<SoundPrimitive>, System.Collections.IStructuralEquatable, IComparable<SoundPrimitive>, IComparable, System.Collections.IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	internal  int soundId;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int sndId { get {
            return  this.soundId; }
        }
        public SoundPrimitive(int sndId)  {
            this.soundId = sndId;
        }
        /// <summary>
        /// Ordering is by soundId alone, and a null argument gives 1; ids 2 and 4 give -1.
        /// </summary>
        public int CompareTo(SoundPrimitive obj) {
            if (this != null) {
                if (obj != null) {
                    SoundPrimitive thisDU = this;
                    SoundPrimitive objDU = obj;
                    int first = thisDU.soundId;
                    int second = objDU.soundId;
                    int idx1 = first < second ? -1 : first > second ? 1 : 0;
                    if (0 != idx1) {
                        return  idx1;
                    } else {
                        return  0;
                    }
                } else {
                    return  1;
                }
            } else {
                if (obj != null) {
                    return  -1;
                } else {
                    return  0;
                }
            }
        }
        public int CompareTo(System.Object obj) {
            return  this.CompareTo(((SoundPrimitive)obj));
        }
        /// <summary>
        /// Casts first, so a null argument gives 1 and an object of another type throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(System.Object obj, IComparer comp) {
            SoundPrimitive objTemp = ((SoundPrimitive)obj);
            if (this != null) {
                if (objTemp != null) {
                    SoundPrimitive thisDU = this;
                    SoundPrimitive objDU = objTemp;
                    int first = thisDU.soundId;
                    int second = objDU.soundId;
                    int idx1 = first < second ? -1 : first > second ? 1 : 0;
                    if (0 != idx1) {
                        return  idx1;
                    } else {
                        return  0;
                    }
                } else {
                    return  1;
                }
            } else {
                if (objTemp != null) {
                    return  -1;
                } else {
                    return  0;
                }
            }
        }
        /// <summary>
        /// GenericHash of the id plus a fixed offset, so equal ids hash alike.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if (this != null) {
                SoundPrimitive thisDU = this;
                return  LanguagePrimitives.GenericHash(thisDU.soundId) + -1640531527;
            } else {
                return  0;
            }
        }
        
        public override sealed int GetHashCode() {
            IEqualityComparer comp = LanguagePrimitives.GenericEqualityComparer;
            return  ((System.Collections.IStructuralEquatable)this).GetHashCode(comp);
        }
        /// <summary>
        /// Equal only to another SoundPrimitive with the same id; null and other types give false.
        /// </summary>
        public bool Equals(System.Object obj, IEqualityComparer comp) {
            if (this != null) {
                SoundPrimitive objTemp = (obj as SoundPrimitive);
                if (objTemp != null) {
                    SoundPrimitive thisDU = this;
                    SoundPrimitive objDU = objTemp;
                    return  (thisDU.soundId == objDU.soundId);
                } else {
                    return  false;
                }
            } else {
                return  obj == null;
            }
        }
        public bool Equals(SoundPrimitive obj) {
            if (this != null) {
                if (obj != null) {
                    SoundPrimitive thisDU = this;
                    SoundPrimitive objDU = obj;
                    return  (thisDU.soundId == objDU.soundId);
                } else {
                    return  false;
                }
            } else {
                return  obj == null;
            }
        }
        
        public override sealed bool Equals(System.Object obj) {
            SoundPrimitive objTemp = (obj as SoundPrimitive);
            if (objTemp != null) {
                return  this.Equals(objTemp);
            } else {
                return  false;
            }
        }
    }
    
    /// <summary>
    /// Folds the fields from texHeight back to textureId. Each step adds the field to the running
    /// hash shifted left 6 plus the hash shifted right 2, then adds -1640531527, in int arithmetic
    /// that wraps on overflow in the default unchecked context. Because the order matters, swapping
    /// two field values usually changes the hash. The first step with texHeight 16 gives 16 + 0 -
    /// 1640531527 = -1640531511.
    /// </summary>
    internal static int HashRenderPrimitive(RenderPrimitive primitive, Unit unitVar) {
        int hash = 0;
        hash = -1640531527 + (primitive.texHeight + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.texWidth + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.texY + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.texX + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.height + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.width + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.posY + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.posX + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (primitive.textureId + ((hash << 6) + (hash >> 2)));
        return  hash;
    }
    
    /// <summary>
    /// Compares posY through texHeight in declaration order; the callers have compared textureId
    /// and posX already.
    /// </summary>
    internal static int CompareRenderPrimitiveRest(RenderPrimitive thisDU, RenderPrimitive objDU, Unit unitVar) {
        // int.CompareTo gives a negative, zero or positive result; each later field is looked at
        // only while every earlier one ties.
        int idx = thisDU.posY.CompareTo(objDU.posY);
        if (idx == 0) {
            idx = thisDU.width.CompareTo(objDU.width);
        }
        if (idx == 0) {
            idx = thisDU.height.CompareTo(objDU.height);
        }
        if (idx == 0) {
            idx = thisDU.texX.CompareTo(objDU.texX);
        }
        if (idx == 0) {
            idx = thisDU.texY.CompareTo(objDU.texY);
        }
        if (idx == 0) {
            idx = thisDU.texWidth.CompareTo(objDU.texWidth);
        }
        if (idx == 0) {
            idx = thisDU.texHeight.CompareTo(objDU.texHeight);
        }
        return  idx;
    }
    
    /// <summary>
    /// idx2 is the posX comparison, never negative here: 1 decides, 0 passes on to the rest.
    /// </summary>
    internal static int CompareRenderPrimitiveRestWith(RenderPrimitive thisDU, RenderPrimitive objDU, int idx2, Unit unitVar) {
        if (idx2 > 0) {
            return  idx2;
        }
        return  AlroLia.CompareRenderPrimitiveRest(thisDU, objDU, null);
    }
    
    /// <summary>
    /// Only the second argument is checked for null, so thisDU must not be null. The &amp;&amp;
    /// chain stops at the first field that differs.
    /// </summary>
    internal static bool EqualsRenderPrimitive(RenderPrimitive thisDU, RenderPrimitive objDU, Unit unitVar) {
        if (objDU == null) {
            return  false;
        }
        return  thisDU.textureId == objDU.textureId && thisDU.posX == objDU.posX && thisDU.posY == objDU.posY
            && thisDU.width == objDU.width && thisDU.height == objDU.height && thisDU.texX == objDU.texX
            && thisDU.texY == objDU.texY && thisDU.texWidth == objDU.texWidth && thisDU.texHeight == objDU.texHeight;
    }
    
    internal static bool EqualsRenderPrimitiveWith(RenderPrimitive thisDU, RenderPrimitive objDU, Unit unitVar) {
        return  AlroLia.EqualsRenderPrimitive(thisDU, objDU, null);
    }
    
    /// <summary>
    /// The low n bits of x.
    /// </summary>
    [CompilationArgumentCounts(new int[]{1, 1})]
    public static int getbits(int x, int n) {
        // Builds the mask 2^n - 1, so getbits(13, 2) = 13 & 3 = 1. The & keeps the result
        // non-negative even for negative x, which is why xor128's signed results go through it
        // before use. C# takes shift counts mod 32, so n = 32 gives mask 0 and result 0; n = 31
        // gives the low 31 bits.
        return  x & ((1 << n) - 1);
    }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static RenderPrimitive null_primitive { get {
        return  Primitives.DefaultPrimitives.DefaultRenderPrimitive;
    } }
    [CompilationMapping(SourceConstructFlags.Value)]
    public static SoundPrimitive null_sound_primitive { get {
        return  Primitives.DefaultPrimitives.DefaultSoundPrimitive;
    } }
    [CompilationArgumentCounts(new int[]{1, 1, 1})]
    public static int[][] make_array_2(int y, int x, int init) {
        int[][] arr = ArrayModule.Create<int[]>(y, ArrayModule.Create<int>(0, (int)(0)));
        int last = y - 1;
        int index = 0;
        if (last >= index) {
            do {
                int i = index;
                arr.SetValue(ArrayModule.Create<int>(x, init), i);
            } while (last != index++);
        }
        return  arr;
    }
    
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class Sytavex {
        /// <summary>
        /// The four words of the xorshift generator, seeded by initXor and advanced by xor128. All
        /// Sytavex state sits in these fields, most of it in arrays whose elements the methods
        /// change in place; the sizes the constructor gives them are the bounds all the index
        /// arithmetic relies on.
        /// </summary>
        internal int[] xorShiftState;
        /// <summary>
        /// Texture ids 0 to 19, one per sheet, are fixed in the constructor and passed as texId.
        /// drawRect and the full-screen fills use id 20, which no field holds.
        /// </summary>
        internal int ikaTextureIndex;
        internal int ikasumiTextureIndex;
        /// <summary>
        /// drawIka sets tmp[0] each frame to the squid's sprite column: 0 when level, 1 moving up,
        /// 2 moving down.
        /// </summary>
        internal int[] tmpValues;
        /// <summary>
        /// ika_score[0] is the score: 10 for each shrimp taken, halved on each death, shown as five
        /// digits.
        /// </summary>
        internal int[] ikaScoreValues;
        /// <summary>
        /// ika_data holds the 32×32 squid: [0] x, [1] y, [2] 3 while dead, [3] an animation counter
        /// from 0 to 32, and [4] the frames left in the death blink.
        /// </summary>
        internal int[] ikaDataValues;
        /// <summary>
        /// Each pool has 256 slots of 8 ints. Every pool uses [0] x, [1] y and [2] kind (0 for
        /// free). Enemies also use [3] as an animation counter, [4] and [5] for per-kind state or
        /// toughness, and [6], [7] as hit-box width and height.
        /// </summary>
        internal int[][] ikaTamaBuffer;
        /// <summary>
        /// An index list holds live slot numbers in ascending order, followed by -1; its 257
        /// entries leave room for the -1 even when all 256 slots are live.
        /// </summary>
        internal int[] ikaTamaIndex;
        internal int[][] enemyBuffer;
        internal int[] enemyIndex;
        /// <summary>
        /// Enemy shots keep x, y and the velocities [4], [5] in pixels × 256, so 512 means two
        /// pixels.
        /// </summary>
        internal int[][] enemyTamaBuffer;
        internal int[] enemyTamaIndex;
        internal int[][] ebiBuffer;
        internal int[] ebiIndex;
        internal int ebi2TextureIndex;
        internal int bgTextureIndex;
        /// <summary>
        /// drawBG advances bg_x[0] through 0 to 639, one step every other frame.
        /// </summary>
        internal int[] bgXValues;
        /// <summary>
        /// wave holds 16 offsets from -3 to 3, which drawTai reads with an enemy's [3]. wave_cnt[0]
        /// cycles 0 to 15 and wave_cnt[1] flips between 0 and 1 each frame.
        /// </summary>
        internal int[] waveValues;
        internal int[] waveCountValues;
        internal int numTextureIndex;
        internal int hitodeTextureIndex;
        internal int taiTextureIndex;
        /// <summary>
        /// getTaiY cycles tai_num[0] through 1, 2, 3, 4, 0 to pick the next fish height.
        /// </summary>
        internal int[] taiNumValues;
        internal int kurageFactoryTextureIndex;
        internal int kurageTextureIndex;
        /// <summary>
        /// kurage_num[0] cycles 0, 1, 2 as drawKurageFactory spawns jellyfish.
        /// </summary>
        internal int[] kurageNumValues;
        internal int takoTextureIndex;
        internal int takorevTextureIndex;
        internal int tai2TextureIndex;
        internal int enemyTamaTextureIndex;
        internal int bossTextureIndex;
        /// <summary>
        /// boss_num[0] is the boss's direction flag in its current phase, and boss_num[1] counts
        /// its passes through the middle band.
        /// </summary>
        internal int[] bossNumValues;
        internal int[][] explosionBuffer;
        internal int explosionTextureIndex;
        internal int tikeiTextureIndex;
        internal int tikei2TextureIndex;
        /// <summary>
        /// stage_index[0] is the stage row read next, 0 to 255. stage_index[1] is a 0 to 15 frame
        /// counter, so a row is read every 16 frames.
        /// </summary>
        internal int[] stageIndexValues;
        /// <summary>
        /// stage_data has 256 rows of 8 kind codes; a 0 cell spawns nothing.
        /// </summary>
        internal int[][] stageDataBuffer;
        /// <summary>
        /// event_counter[0] counts frames of the boss-defeat sequence, and event_counter[1] is 1
        /// while that sequence runs; event_data holds the boss's last x and y.
        /// </summary>
        internal int[] eventCounterValues;
        internal int[] eventDataValues;
        /// <summary>
        /// mainLoop picks its handler by game_state[0]: 0 title, 1 play, 2 result.
        /// </summary>
        internal int[] gameStateValues;
        /// <summary>
        /// blind_effect[0] is the blind mode and [1] the rows each slat covers, 0 to 48. Mode 0
        /// draws nothing and mode 2 closes during play. Mode 1 closes on the title screen but opens
        /// during play and on the result screen.
        /// </summary>
        internal int[] blindEffectValues;
        internal int[] resultDataValues;
        internal int titleTextureIndex;
        internal int anykeyTextureIndex;
        internal  int creditTextureIndex;
        /// <summary>
        /// ika_tama_wait[0] counts down the frames before another ink shot may fire.
        /// </summary>
        internal int[] ikaTamaWaitValues;
        /// <summary>
        /// title_data[0] slides the logo in, counting 0 to 86; [1] is the 0 to 29 blink counter for
        /// the key prompt; [2] becomes 1 once a key has been taken.
        /// </summary>
        internal int[] titleDataValues;
        /// <summary>
        /// The draw queue: the first primitives_index[0] entries are this frame's requests, filled
        /// by drawTexture, and mainLoop resets the count to 0.
        /// </summary>
        internal RenderPrimitive[] primitiveArray;
        internal int[] primitiveIndexValues;
        /// <summary>
        /// The sound queue works the same way, counted by sound_primitives_index[0] and filled by
        /// setSE.
        /// </summary>
        internal SoundPrimitive[] soundPrimitiveArray;
        internal int[] soundPrimitiveIndexValues;
        /// <summary>
        /// key_state holds ten keys in the order of the get methods: up, down, left, right, A, B,
        /// X, Y, L, R. Every check compares with 1, so only 1 counts as pressed.
        /// </summary>
        internal int[] keyStateValues;
        /// <summary>
        /// Sound ids for setSE; the music ids travel through the same queue as the effects.
        /// </summary>
        internal int hitSeId;
        internal int shotSeId;
        internal int ikaEbiSeId;
        internal int susumeBgmId;
        internal int bgmBgmId;
        internal int stopBgmId;
        /// <summary>
        /// The properties return the field arrays themselves, so a write through one changes this
        /// instance's state.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int[] xor_shift { get {
            return  this.xorShiftState; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int ika_texture { get {
            return  this.ikaTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public int ikasumi_texture { get {
            return  this.ikasumiTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public int[] tmp { get {
            return  this.tmpValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public int[] ika_score { get {
            return  this.ikaScoreValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public int[] ika_data { get {
            return  this.ikaDataValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public int[][] ika_tama_buffer { get {
            return  this.ikaTamaBuffer; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public int[] ika_tama_index { get {
            return  this.ikaTamaIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 8)]
        public int[][] enemy_buffer { get {
            return  this.enemyBuffer; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 9)]
        public int[] enemy_index { get {
            return  this.enemyIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 10)]
        public int[][] enemy_tama_buffer { get {
            return  this.enemyTamaBuffer; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 11)]
        public int[] enemy_tama_index { get {
            return  this.enemyTamaIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 12)]
        public int[][] ebi_buffer { get {
            return  this.ebiBuffer; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 13)]
        public int[] ebi_index { get {
            return  this.ebiIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 14)]
        public int ebi2_texture { get {
            return  this.ebi2TextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 15)]
        public int bg_texture { get {
            return  this.bgTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 16)]
        public int[] bg_x { get {
            return  this.bgXValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 17)]
        public int[] wave { get {
            return  this.waveValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 18)]
        public int[] wave_cnt { get {
            return  this.waveCountValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 19)]
        public int num_texture { get {
            return  this.numTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 20)]
        public int hitode_texture { get {
            return  this.hitodeTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 21)]
        public int tai_texture { get {
            return  this.taiTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 22)]
        public int[] tai_num { get {
            return  this.taiNumValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 23)]
        public int kurage_factory_texture { get {
            return  this.kurageFactoryTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 24)]
        public int kurage_texture { get {
            return  this.kurageTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 25)]
        public int[] kurage_num { get {
            return  this.kurageNumValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 26)]
        public int tako_texture { get {
            return  this.takoTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 27)]
        public int takorev_texture { get {
            return  this.takorevTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 28)]
        public int tai2_texture { get {
            return  this.tai2TextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 29)]
        public int enemy_tama_texture { get {
            return  this.enemyTamaTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 30)]
        public int boss_texture { get {
            return  this.bossTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 31)]
        public int[] boss_num { get {
            return  this.bossNumValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 32)]
        public int[][] explosion_buffer { get {
            return  this.explosionBuffer; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 33)]
        public int explosion_texture { get {
            return  this.explosionTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 34)]
        public int tikei_texture { get {
            return  this.tikeiTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 35)]
        public int tikei2_texture { get {
            return  this.tikei2TextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 36)]
        public int[] stage_index { get {
            return  this.stageIndexValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 37)]
        public int[][] stage_data { get {
            return  this.stageDataBuffer; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 38)]
        public int[] event_counter { get {
            return  this.eventCounterValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 39)]
        public int[] event_data { get {
            return  this.eventDataValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 40)]
        public int[] game_state { get {
            return  this.gameStateValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 41)]
        public int[] blind_effect { get {
            return  this.blindEffectValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 42)]
        public int[] result_data { get {
            return  this.resultDataValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 43)]
        public int title_texture { get {
            return  this.titleTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 44)]
        public int anykey_texture { get {
            return  this.anykeyTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 45)]
        public int credit_texture { get {
            return  this.creditTextureIndex; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 46)]
        public int[] ika_tama_wait { get {
            return  this.ikaTamaWaitValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 47)]
        public int[] title_data { get {
            return  this.titleDataValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 48)]
        public RenderPrimitive[] primitives { get {
            return  this.primitiveArray; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 49)]
        public int[] primitives_index { get {
            return  this.primitiveIndexValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 50)]
        public SoundPrimitive[] sound_primitives { get {
            return  this.soundPrimitiveArray; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 51)]
        public int[] sound_primitives_index { get {
            return  this.soundPrimitiveIndexValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 52)]
        public int[] key_state { get {
            return  this.keyStateValues; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 53)]
        public int hit_se { get {
            return  this.hitSeId; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 54)]
        public int shot_se { get {
            return  this.shotSeId; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 55)]
        public int ika_ebi_se { get {
            return  this.ikaEbiSeId; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 56)]
        public int susume_bgm { get {
            return  this.susumeBgmId; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 57)]
        public int bgm_bgm { get {
            return  this.bgmBgmId; }
        }
        [CompilationMapping(SourceConstructFlags.Field, 58)]
        public int stop_bgm { get {
            return  this.stopBgmId; }
        }
        public Sytavex() {
            // Allocates every array at its fixed size. init must run before play because the wave
            // table, stage table and generator are still all zero here. On four zero words xor128
            // computes t = 0 and w = 0, so it would return 0 forever.
            this.xorShiftState = ArrayModule.Create<int>(4, (int)(0));
            this.ikaTextureIndex = 0;
            this.ikasumiTextureIndex = 1;
            this.tmpValues = ArrayModule.Create<int>(1, (int)(0));
            this.ikaScoreValues = ArrayModule.Create<int>(1, (int)(0));
            this.ikaDataValues = ArrayModule.Create<int>(8, (int)(0));
            this.ikaTamaBuffer = AlroLia.make_array_2((int)(256), (int)(8), (int)(0));
            this.ikaTamaIndex = ArrayModule.Create<int>(257, (int)(-1));
            this.enemyBuffer = AlroLia.make_array_2((int)(256), (int)(8), (int)(0));
            this.enemyIndex = ArrayModule.Create<int>(257, (int)(-1));
            this.enemyTamaBuffer = AlroLia.make_array_2((int)(256), (int)(8), (int)(0));
            this.enemyTamaIndex = ArrayModule.Create<int>(257, (int)(-1));
            this.ebiBuffer = AlroLia.make_array_2((int)(256), (int)(8), (int)(0));
            this.ebiIndex = ArrayModule.Create<int>(257, (int)(-1));
            this.ebi2TextureIndex = 2;
            this.bgTextureIndex = 3;
            this.bgXValues = ArrayModule.Create<int>(1, (int)(0));
            this.waveValues = ArrayModule.Create<int>(16, (int)(0));
            this.waveCountValues = ArrayModule.Create<int>(2, (int)(0));
            this.numTextureIndex = 4;
            this.hitodeTextureIndex = 5;
            this.taiTextureIndex = 6;
            this.taiNumValues = ArrayModule.Create<int>(1, (int)(0));
            this.kurageFactoryTextureIndex = 7;
            this.kurageTextureIndex = 8;
            this.kurageNumValues = ArrayModule.Create<int>(1, (int)(0));
            this.takoTextureIndex = 9;
            this.takorevTextureIndex = 10;
            this.tai2TextureIndex = 11;
            this.enemyTamaTextureIndex = 12;
            this.bossTextureIndex = 13;
            this.bossNumValues = ArrayModule.Create<int>(2, (int)(0));
            this.explosionBuffer = AlroLia.make_array_2((int)(256), (int)(8), (int)(0));
            this.explosionTextureIndex = 14;
            this.tikeiTextureIndex = 15;
            this.tikei2TextureIndex = 16;
            this.stageIndexValues = ArrayModule.Create<int>(2, (int)(0));
            this.stageDataBuffer = AlroLia.make_array_2((int)(256), (int)(8), (int)(0));
            this.eventCounterValues = ArrayModule.Create<int>(2, (int)(0));
            this.eventDataValues = ArrayModule.Create<int>(2, (int)(0));
            this.gameStateValues = ArrayModule.Create<int>(1, (int)(0));
            this.blindEffectValues = ArrayModule.Create<int>(2, (int)(0));
            this.resultDataValues = ArrayModule.Create<int>(1, (int)(0));
            this.titleTextureIndex = 17;
            this.anykeyTextureIndex = 18;
            this.creditTextureIndex = 19;
            this.ikaTamaWaitValues = ArrayModule.Create<int>(1, (int)(0));
            this.titleDataValues = ArrayModule.Create<int>(3, (int)(0));
            // All 256 slots point at the one null_primitive instance until drawTexture replaces
            // them.
            this.primitiveArray = ArrayModule.Create<RenderPrimitive>(256, AlroLia.null_primitive);
            this.primitiveIndexValues = ArrayModule.Create<int>(1, (int)(0));
            this.soundPrimitiveArray = ArrayModule.Create<SoundPrimitive>(256, AlroLia.null_sound_primitive);
            this.soundPrimitiveIndexValues = ArrayModule.Create<int>(1, (int)(0));
            this.keyStateValues = ArrayModule.Create<int>(10, (int)(0));
            this.hitSeId = 1;
            this.shotSeId = 0;
            this.ikaEbiSeId = 2;
            this.susumeBgmId = 3;
            this.bgmBgmId = 4;
            this.stopBgmId = 5;
        }
        [CompilationArgumentCounts(new int[]{1, 1})]
        public void setKeyState(int key, int state) {
            // Indices outside 0 to 9 are ignored, so an unknown key can't write past key_state.
            if (key >= 0 && key < 10) {
                this.keyStateValues.SetValue(state, key);
            }
        }
        public int getUP<T>(T unused) {
            // Returns 1 while up is pressed; the getters below read the following slots in the
            // same order.
            return  this.keyStateValues[0];
        }
        public int getDOWN<T>(T unused) {
            return  this.keyStateValues[1];
        }
        public int getLEFT<T>(T unused) {
            return  this.keyStateValues[2];
        }
        public int getRIGHT<T>(T unused) {
            return  this.keyStateValues[3];
        }
        public int getA<T>(T unused) {
            return  this.keyStateValues[4];
        }
        public int getB<T>(T unused) {
            return  this.keyStateValues[5];
        }
        public int getX<T>(T unused) {
            return  this.keyStateValues[6];
        }
        public int getY<T>(T unused) {
            return  this.keyStateValues[7];
        }
        public int getL<T>(T unused) {
            return  this.keyStateValues[8];
        }
        public int getR<T>(T unused) {
            return  this.keyStateValues[9];
        }
        public void setSE(int sndId) {
            // At most 256 requests a frame are kept; further ones are dropped, and mainLoop sets
            // the count back to 0 each frame.
            if (this.soundPrimitiveIndexValues[0] < 256) {
                this.soundPrimitiveArray.SetValue(new SoundPrimitive(sndId), this.soundPrimitiveIndexValues[0]);
                this.soundPrimitiveIndexValues.SetValue(this.soundPrimitiveIndexValues[0] + 1, 0);
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1})]
        public void drawTexture<A_3, B_4, C_5>(int texId, int x, int y, int w, int h, int tx, int ty, int tw, int th, A_3 r, B_4 g, C_5 b) {
            // Appends one primitive at primitives_index[0] and raises the count. Once 256 are
            // queued, more requests are dropped without notice.
            if (this.primitiveIndexValues[0] < 256) {
                this.primitiveArray.SetValue(new RenderPrimitive(texId, x, y, w, h, tx, ty, tw, th), this.primitiveIndexValues[0]);
                this.primitiveIndexValues.SetValue(this.primitiveIndexValues[0] + 1, 0);
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1, 1, 1, 1, 1, 1})]
        public void drawRect<A_4, B_5, C_6>(int x, int y, int w, int h, A_4 r, B_5 g, C_6 b) {
            // Fills the rectangle from texture id 20 at (0, 0), using the rectangle's own size as
            // both the region and the sheet size.
            this.drawTexture((int)(20), x, y, w, h, (int)(0), (int)(0), w, h, 0, 0, (int)(0));
        }
        /// <summary>
        /// value as the given number of 16×16 digits cut from the 160×16 sheet, leading zeros
        /// included, drawn from the last digit back.
        /// </summary>
        [CompilationArgumentCounts(new int[]{1, 1, 1, 1, 1})]
        public void drawInt(int tex, int x, int y, int value, int digits) {
            while (digits > 0) {
                digits = digits - 1;
                // digits is lowered before use, so the first digit drawn goes at x + (digits - 1)
                // × 16. For value 305 with 5 digits the cells from the right get 5, 0, 3, 0, 0 and
                // read 00305. A longer value loses its high digits: 123456 shows as 23456.
                this.drawTexture((int)(tex), x + (digits * 16), y, (int)(16), (int)(16), (value % 10) * 16, (int)(0), (int)(160), (int)(16), 255, 0, 255);
                value = value / 10;
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1})]
        public int bitsxor(int a, int b) {
            return  a ^ b;
        }
        public int xor128<T>(T unused) {
            // One xorshift128 step: words [1]..[3] shift down one place and the new word lands in
            // [3]. The ints are signed, so >> copies the sign bit and results can be negative.
            int t = this.xorShiftState[0] ^ (this.xorShiftState[0] << 11);
            int w = (this.xorShiftState[3] ^ (this.xorShiftState[3] >> 19)) ^ (t ^ (t >> 8));
            this.xorShiftState.SetValue(this.xorShiftState[1], 0);
            this.xorShiftState.SetValue(this.xorShiftState[2], 1);
            this.xorShiftState.SetValue(this.xorShiftState[3], 2);
            this.xorShiftState.SetValue(w, 3);
            return  w;
        }
        public void initXor<T>(T unused) {
            // The seeds are fixed, so each reset replays the same random sequence: the same inputs
            // give the same jellyfish, octopus, boss, shrimp and explosion choices.
            this.xorShiftState.SetValue((int)(123456789), 0);
            this.xorShiftState.SetValue((int)(362436069), 1);
            this.xorShiftState.SetValue((int)(521288629), 2);
            this.xorShiftState.SetValue((int)(88675123), 3);
        }
        public bool isIkaLive<T>(T unused) {
            // The squid counts as dead only while ika_data[2] is 3, as set by killIka; drawIka
            // writes it back to 0 once the death counter runs out.
            return  this.ikaDataValues[2] != 3;
        }
        public void initWave<T>(T unused) {
            // One 16-step period of a rough sine: up from 0 to 3, down to -3, and back. drawTai
            // doubles it, so fish bob up to 6 pixels above and below their base height.
            this.waveValues.SetValue((int)(0), 0);
            this.waveValues.SetValue((int)(1), 1);
            this.waveValues.SetValue((int)(2), 2);
            this.waveValues.SetValue((int)(2), 3);
            this.waveValues.SetValue((int)(3), 4);
            this.waveValues.SetValue((int)(2), 5);
            this.waveValues.SetValue((int)(2), 6);
            this.waveValues.SetValue((int)(1), 7);
            this.waveValues.SetValue((int)(0), 8);
            this.waveValues.SetValue((int)(-1), 9);
            this.waveValues.SetValue((int)(-2), 10);
            this.waveValues.SetValue((int)(-2), 11);
            this.waveValues.SetValue((int)(-3), 12);
            this.waveValues.SetValue((int)(-2), 13);
            this.waveValues.SetValue((int)(-2), 14);
            this.waveValues.SetValue((int)(-1), 15);
        }
        public void initStage<T>(T unused) {
            // Only nonzero codes are written; every other cell stays 0 from the constructor. Row r
            // is read about 16 × r frames into play, and each code spawns one object, so repeated
            // codes in a row stack objects at one entry point. Row 10 spawns three fish with
            // successive heights from getTaiY. Codes 1 to 8 are creatures, 50 the boss, 100 and
            // 101 the top and bottom terrain strips, and 102 a rock.
            this.stageDataBuffer[0].SetValue((int)(1), 0);
            this.stageDataBuffer[1].SetValue((int)(1), 0);
            this.stageDataBuffer[2].SetValue((int)(1), 0);
            this.stageDataBuffer[3].SetValue((int)(1), 0);
            this.stageDataBuffer[4].SetValue((int)(1), 0);
            this.stageDataBuffer[5].SetValue((int)(1), 0);
            this.stageDataBuffer[3].SetValue((int)(2), 1);
            this.stageDataBuffer[4].SetValue((int)(2), 1);
            this.stageDataBuffer[5].SetValue((int)(2), 1);
            this.stageDataBuffer[6].SetValue((int)(2), 0);
            this.stageDataBuffer[7].SetValue((int)(2), 0);
            this.stageDataBuffer[8].SetValue((int)(2), 0);
            this.stageDataBuffer[10].SetValue((int)(3), 0);
            this.stageDataBuffer[10].SetValue((int)(3), 1);
            this.stageDataBuffer[10].SetValue((int)(3), 2);
            this.stageDataBuffer[14].SetValue((int)(3), 0);
            this.stageDataBuffer[14].SetValue((int)(3), 1);
            this.stageDataBuffer[14].SetValue((int)(3), 2);
            this.stageDataBuffer[16].SetValue((int)(8), 0);
            this.stageDataBuffer[18].SetValue((int)(8), 0);
            this.stageDataBuffer[20].SetValue((int)(8), 0);
            this.stageDataBuffer[22].SetValue((int)(8), 0);
            this.stageDataBuffer[24].SetValue((int)(8), 0);
            this.stageDataBuffer[26].SetValue((int)(8), 0);
            this.stageDataBuffer[28].SetValue((int)(8), 0);
            this.stageDataBuffer[18].SetValue((int)(1), 1);
            this.stageDataBuffer[20].SetValue((int)(2), 1);
            this.stageDataBuffer[22].SetValue((int)(1), 1);
            this.stageDataBuffer[24].SetValue((int)(2), 1);
            this.stageDataBuffer[26].SetValue((int)(1), 1);
            this.stageDataBuffer[28].SetValue((int)(3), 0);
            this.stageDataBuffer[28].SetValue((int)(3), 1);
            this.stageDataBuffer[28].SetValue((int)(3), 2);
            this.stageDataBuffer[28].SetValue((int)(3), 3);
            this.stageDataBuffer[28].SetValue((int)(3), 4);
            this.stageDataBuffer[30].SetValue((int)(3), 0);
            this.stageDataBuffer[30].SetValue((int)(3), 1);
            this.stageDataBuffer[30].SetValue((int)(3), 2);
            this.stageDataBuffer[30].SetValue((int)(3), 3);
            this.stageDataBuffer[30].SetValue((int)(3), 4);
            this.stageDataBuffer[32].SetValue((int)(3), 0);
            this.stageDataBuffer[32].SetValue((int)(3), 1);
            this.stageDataBuffer[32].SetValue((int)(3), 2);
            this.stageDataBuffer[32].SetValue((int)(3), 3);
            this.stageDataBuffer[32].SetValue((int)(3), 4);
            // Rows holding 100 and 101 bring in a top and a bottom terrain strip together.
            this.stageDataBuffer[34].SetValue((int)(100), 0);
            this.stageDataBuffer[34].SetValue((int)(101), 1);
            this.stageDataBuffer[38].SetValue((int)(4), 0);
            this.stageDataBuffer[42].SetValue((int)(100), 0);
            this.stageDataBuffer[42].SetValue((int)(101), 1);
            this.stageDataBuffer[46].SetValue((int)(4), 0);
            this.stageDataBuffer[46].SetValue((int)(7), 1);
            this.stageDataBuffer[50].SetValue((int)(100), 0);
            this.stageDataBuffer[50].SetValue((int)(101), 1);
            this.stageDataBuffer[54].SetValue((int)(6), 0);
            this.stageDataBuffer[54].SetValue((int)(7), 1);
            this.stageDataBuffer[56].SetValue((int)(6), 0);
            this.stageDataBuffer[56].SetValue((int)(3), 1);
            this.stageDataBuffer[56].SetValue((int)(3), 2);
            this.stageDataBuffer[56].SetValue((int)(3), 3);
            this.stageDataBuffer[58].SetValue((int)(100), 0);
            this.stageDataBuffer[58].SetValue((int)(101), 1);
            this.stageDataBuffer[60].SetValue((int)(102), 0);
            this.stageDataBuffer[60].SetValue((int)(1), 1);
            this.stageDataBuffer[61].SetValue((int)(1), 0);
            this.stageDataBuffer[62].SetValue((int)(1), 0);
            this.stageDataBuffer[63].SetValue((int)(1), 0);
            this.stageDataBuffer[60].SetValue((int)(2), 2);
            this.stageDataBuffer[61].SetValue((int)(2), 1);
            this.stageDataBuffer[62].SetValue((int)(2), 1);
            this.stageDataBuffer[63].SetValue((int)(2), 1);
            this.stageDataBuffer[64].SetValue((int)(100), 0);
            this.stageDataBuffer[64].SetValue((int)(101), 1);
            this.stageDataBuffer[68].SetValue((int)(3), 0);
            this.stageDataBuffer[68].SetValue((int)(3), 1);
            this.stageDataBuffer[69].SetValue((int)(3), 0);
            this.stageDataBuffer[69].SetValue((int)(3), 1);
            this.stageDataBuffer[70].SetValue((int)(3), 0);
            this.stageDataBuffer[70].SetValue((int)(3), 1);
            this.stageDataBuffer[72].SetValue((int)(100), 0);
            this.stageDataBuffer[72].SetValue((int)(101), 1);
            this.stageDataBuffer[73].SetValue((int)(3), 0);
            this.stageDataBuffer[73].SetValue((int)(3), 1);
            this.stageDataBuffer[74].SetValue((int)(3), 0);
            this.stageDataBuffer[74].SetValue((int)(3), 1);
            this.stageDataBuffer[75].SetValue((int)(3), 0);
            this.stageDataBuffer[75].SetValue((int)(3), 1);
            this.stageDataBuffer[75].SetValue((int)(6), 2);
            this.stageDataBuffer[80].SetValue((int)(6), 0);
            this.stageDataBuffer[80].SetValue((int)(101), 1);
            this.stageDataBuffer[90].SetValue((int)(1), 0);
            this.stageDataBuffer[90].SetValue((int)(2), 1);
            this.stageDataBuffer[91].SetValue((int)(1), 0);
            this.stageDataBuffer[91].SetValue((int)(2), 1);
            this.stageDataBuffer[92].SetValue((int)(1), 0);
            this.stageDataBuffer[92].SetValue((int)(2), 1);
            this.stageDataBuffer[93].SetValue((int)(1), 0);
            this.stageDataBuffer[93].SetValue((int)(2), 1);
            this.stageDataBuffer[95].SetValue((int)(8), 0);
            this.stageDataBuffer[95].SetValue((int)(8), 1);
            this.stageDataBuffer[95].SetValue((int)(8), 2);
            this.stageDataBuffer[95].SetValue((int)(8), 3);
            this.stageDataBuffer[95].SetValue((int)(8), 4);
            this.stageDataBuffer[100].SetValue((int)(3), 0);
            this.stageDataBuffer[100].SetValue((int)(3), 1);
            this.stageDataBuffer[100].SetValue((int)(3), 2);
            this.stageDataBuffer[100].SetValue((int)(3), 3);
            this.stageDataBuffer[100].SetValue((int)(3), 4);
            // The boss enters at row 110, about 1760 frames into play. Later rows are all 0, and
            // updateStage stops advancing at row 255.
            this.stageDataBuffer[110].SetValue((int)(50), 0);
        }
        public void reset<T>(T unused) {
            // Returns to the title state with the squid at (16, 104), a zero score and empty
            // pools, and reseeds the generator. The wave and stage tables, texture and sound ids
            // and key states stay as they are, which is why init runs initWave and initStage only
            // once, before this.
            this.clearBufferLoop(this.ikaDataValues, (int)(0));
            this.ikaDataValues.SetValue((int)(16), 0);
            this.ikaDataValues.SetValue((int)(104), 1);
            this.ikaScoreValues.SetValue((int)(0), 0);
            this.resultDataValues.SetValue((int)(0), 0);
            this.eventCounterValues.SetValue((int)(0), 0);
            this.eventCounterValues.SetValue((int)(0), 1);
            this.stageIndexValues.SetValue((int)(0), 0);
            this.stageIndexValues.SetValue((int)(0), 1);
            this.bgXValues.SetValue((int)(0), 0);
            this.waveCountValues.SetValue((int)(0), 0);
            this.waveCountValues.SetValue((int)(0), 1);
            this.bossNumValues.SetValue((int)(0), 0);
            this.bossNumValues.SetValue((int)(0), 1);
            this.clearBuffer(this.ikaTamaBuffer, (int)(0));
            this.clearBuffer(this.enemyBuffer, (int)(0));
            this.clearBuffer(this.ebiBuffer, (int)(0));
            this.clearBuffer(this.enemyTamaBuffer, (int)(0));
            this.clearBuffer(this.explosionBuffer, (int)(0));
            this.taiNumValues.SetValue((int)(0), 0);
            this.kurageNumValues.SetValue((int)(0), 0);
            this.titleDataValues.SetValue((int)(0), 0);
            this.titleDataValues.SetValue((int)(0), 1);
            this.titleDataValues.SetValue((int)(0), 2);
            this.blindEffectValues.SetValue((int)(0), 0);
            this.blindEffectValues.SetValue((int)(0), 1);
            this.gameStateValues.SetValue((int)(0), 0);
            this.initXor((int)(0));
        }
        public void init() {
            // reset comes last: it clears the pools and sets game_state to 0, so the first
            // mainLoop shows the title.
            this.initWave((int)(0));
            this.initStage((int)(0));
            this.reset((int)(0));
        }
        /// <summary>
        /// The first free slot from i on, one whose [2] is 0, or -1 when every slot is taken.
        /// </summary>
        [CompilationArgumentCounts(new int[]{1, 1})]
        public int allocBuffer(int[][] buf, int i) {
            // Scans upward from i. The callers here pass 0, so the lowest free slot is reused
            // first, and the pool never grows.
            while (i < buf.Length) {
                if (buf[i][2] == 0) {
                    return  i;
                }
                i = i + 1;
            }
            return  -1;
        }
        [CompilationArgumentCounts(new int[]{1, 1})]
        public void clearBuffer(int[][] buf, int i) {
            // Zeroes every int of the rows from i on, not only the [2] flag, so a reused slot
            // starts clean.
            while (i < buf.Length) {
                this.clearBufferLoop(buf[i], (int)(0));
                i = i + 1;
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1})]
        public void clearBufferLoop(int[] buf, int i) {
            while (i < buf.Length) {
                buf.SetValue((int)(0), i);
                i = i + 1;
            }
        }
        public int allocEnemy<T>(T unused) {
            return  this.allocBuffer(this.enemyBuffer, (int)(0));
        }
        public int allocIkaTama<T>(T unused) {
            return  this.allocBuffer(this.ikaTamaBuffer, (int)(0));
        }
        public int allocEbi<T>(T unused) {
            return  this.allocBuffer(this.ebiBuffer, (int)(0));
        }
        public int allocEnemyTama<T>(T unused) {
            return  this.allocBuffer(this.enemyTamaBuffer, (int)(0));
        }
        public int allocExplosion<T>(T unused) {
            return  this.allocBuffer(this.explosionBuffer, (int)(0));
        }
        [CompilationArgumentCounts(new int[]{1, 1, 1, 1, 1, 1})]
        public void setEnemyParam(int[] buf, int x, int y, int w, int h, int id) {
            buf.SetValue((int)(x), 0);
            buf.SetValue((int)(y), 1);
            buf.SetValue((int)(id), 2);
            buf.SetValue((int)(0), 3);
            buf.SetValue((int)(0), 4);
            buf.SetValue((int)(0), 5);
            buf.SetValue((int)(w), 6);
            buf.SetValue((int)(h), 7);
        }
        [CompilationArgumentCounts(new int[]{1, 1, 1, 1})]
        public void setEnemyTamaParam(int x, int y, int vx, int vy) {
            // x and y arrive in pixels and are scaled × 256 here, while vx and vy are already ×
            // 256. A velocity of (-362, -362) is about 1.41 pixels on each axis, 2 pixels a frame
            // along the diagonal. When every slot is busy the shot is dropped.
            int e = this.allocBuffer(this.enemyTamaBuffer, (int)(0));
            if (e != -1) {
                int[] b = this.enemyTamaBuffer[e];
                b.SetValue((int)((x * 256)), 0);
                b.SetValue((int)((y * 256)), 1);
                b.SetValue((int)(1), 2);
                b.SetValue((int)(vx), 4);
                b.SetValue((int)(vy), 5);
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1})]
        public void setExplosion(int x, int y) {
            // The hit sound is queued even when no explosion slot is free.
            this.setSE(this.hitSeId);
            int e = this.allocBuffer(this.explosionBuffer, (int)(0));
            if (e != -1) {
                int[] b = this.explosionBuffer[e];
                b.SetValue((int)(x), 0);
                b.SetValue((int)(y), 1);
                b.SetValue((int)(1), 2);
                b.SetValue((int)(0), 3);
            }
        }
        public void drawIka<T>(T unused) {
            this.tmpValues.SetValue((int)(0), 0);
            // Each arrow moves the squid 3 pixels. Up and down together cancel out, and tmp[0]
            // ends as 2 because the down test comes later.
            if (this.keyStateValues[0] == 1) {
                this.ikaDataValues.SetValue(this.ikaDataValues[1] - 3, 1);
                this.tmpValues.SetValue((int)(1), 0);
            }
            if (this.keyStateValues[1] == 1) {
                this.ikaDataValues.SetValue(this.ikaDataValues[1] + 3, 1);
                this.tmpValues.SetValue((int)(2), 0);
            }
            if (this.keyStateValues[2] == 1) {
                this.ikaDataValues.SetValue(this.ikaDataValues[0] - 3, 0);
            }
            if (this.keyStateValues[3] == 1) {
                this.ikaDataValues.SetValue(this.ikaDataValues[0] + 3, 0);
            }
            // Clamps to the 320×240 screen, keeping x in 0 to 288 and y in 0 to 208, the last
            // places where the 32×32 sprite fits.
            if (this.ikaDataValues[0] < 0) {
                this.ikaDataValues.SetValue((int)(0), 0);
            }
            if (this.ikaDataValues[0] + 32 >= 320) {
                this.ikaDataValues.SetValue((int)(288), 0);
            }
            if (this.ikaDataValues[1] < 0) {
                this.ikaDataValues.SetValue((int)(0), 1);
            }
            if (this.ikaDataValues[1] + 32 >= 240) {
                this.ikaDataValues.SetValue((int)(208), 1);
            }
            // Alive, or dead and on an even count of [4], so a dead squid blinks.
            if (this.isIkaLive((int)(0)) || AlroLia.getbits(this.ikaDataValues[4], 1) == 0) {
                // The column comes from tmp[0] as 0, 32 or 64. The row comes from [3]: frames 0 to
                // 7 take the top row, 8 to 15 the middle, 16 to 23 the bottom, and 24 to 32 the
                // middle again.
                int va = (this.tmpValues[0] * 32);
                int g = (this.ikaDataValues[3] < 8) ? 0 : 
                        ((this.ikaDataValues[3] < 16) ? 32 : 
                         ((this.ikaDataValues[3] < 24) ? 64 : 32));
                this.drawTexture((int)(this.ikaTextureIndex), this.ikaDataValues[0], this.ikaDataValues[1], (int)(32), (int)(32), va, g, (int)(96), (int)(96), 255, 0, 255);
            }
            // While dead, [4] counts down from 90. At 0 the else branch writes [2] = 0 each frame,
            // which brings the squid back.
            if (this.ikaDataValues[4] > 0) {
                this.ikaDataValues.SetValue(this.ikaDataValues[4] - 1, 4);
            } else {
                this.ikaDataValues.SetValue((int)(0), 2);
            }
            // [3] runs 0 to 32, so one animation loop takes 33 frames.
            if (this.ikaDataValues[3] < 32) {
                this.ikaDataValues.SetValue(this.ikaDataValues[3] + 1, 3);
            } else {
                this.ikaDataValues.SetValue((int)(0), 3);
            }
        }
        public void drawIkaTama<T>(T unused) {
            // B fires only while the squid is alive and the wait is 0. The wait set to 4 is cut to
            // 3 in the same frame, so holding B fires on every fourth frame. Each shot starts at
            // the squid's right edge, halfway down.
            if (this.ikaDataValues[2] != 3) {
                if (this.keyStateValues[5] == 1 && this.ikaTamaWaitValues[0] == 0) {
                    int e = this.allocBuffer(this.ikaTamaBuffer, (int)(0));
                    if (e != -1) {
                        this.setSE(this.shotSeId);
                        this.ikaTamaBuffer[e].SetValue(this.ikaDataValues[0] + 32, 0);
                        this.ikaTamaBuffer[e].SetValue(this.ikaDataValues[1] + 16, 1);
                        this.ikaTamaBuffer[e].SetValue((int)(1), 2);
                        this.ikaTamaBuffer[e].SetValue((int)(0), 3);
                        this.ikaTamaWaitValues.SetValue((int)(4), 0);
                    }
                }
            }
            if (this.ikaTamaWaitValues[0] > 0) {
                this.ikaTamaWaitValues.SetValue(this.ikaTamaWaitValues[0] - 1, 0);
            }
            this.drawIkaTamaLoop(0);
        }
        /// <summary>
        /// Ink is 8×8 and moves 8 right a frame; the slot is freed once past the right edge.
        /// </summary>
        public void drawIkaTamaLoop(int i) {
            while (i < this.ikaTamaBuffer.Length) {
                int[] buf = this.ikaTamaBuffer[i];
                if (buf[2] != 0) {
                    this.drawTexture((int)(this.ikasumiTextureIndex), buf[0], buf[1], (int)(8), (int)(8), (int)(0), (int)(0), (int)(8), (int)(8), 255, 0, 255);
                    buf.SetValue(buf[0] + 8, 0);
                    if (buf[0] >= 320) {
                        buf.SetValue((int)(0), 2);
                    }
                }
                i = i + 1;
            }
        }
        public void drawEbi<T>(T unused) {
            this.drawEbiLoop(0);
        }
        /// <summary>
        /// Shrimp are 16×16 and move by [4], [5] each frame until off screen.
        /// </summary>
        public void drawEbiLoop(int i) {
            while (i < this.ebiBuffer.Length) {
                int[] buf = this.ebiBuffer[i];
                if (buf[2] != 0) {
                    this.drawTexture((int)(this.ebi2TextureIndex), buf[0], buf[1], (int)(16), (int)(16), (int)(0), (int)(0), (int)(16), (int)(16), 255, 0, 255);
                    // Velocity is applied after drawing. No right-edge test is needed because
                    // summonEbi gives every shrimp a leftward [4].
                    buf.SetValue(buf[0] + buf[4], 0);
                    buf.SetValue(buf[1] + buf[5], 1);
                    if (buf[0] + 16 < 0 || buf[1] + 16 < 0 || buf[1] > 240) {
                        buf.SetValue((int)(0), 2);
                    }
                }
                i = i + 1;
            }
        }
        public void drawEnemyTama<T>(T unused) {
            this.drawEnemyTamaLoop(0);
        }
        /// <summary>
        /// Enemy shots are 8×8; position and velocity are ×256, as setEnemyTamaParam stores them.
        /// </summary>
        public void drawEnemyTamaLoop(int i) {
            while (i < this.enemyTamaBuffer.Length) {
                int[] buf = this.enemyTamaBuffer[i];
                if (buf[2] != 0) {
                    // Unlike ink and shrimp, shots move before they are drawn. Division truncates
                    // toward zero, so a shot at -200, less than a pixel left of the edge, draws at
                    // x 0.
                    buf.SetValue(buf[0] + buf[4], 0);
                    buf.SetValue(buf[1] + buf[5], 1);
                    int x = buf[0] / 256;
                    int y = buf[1] / 256;
                    this.drawTexture((int)(this.enemyTamaTextureIndex), x, y, (int)(8), (int)(8), (int)(0), (int)(0), (int)(8), (int)(8), 255, 0, 255);
                    if (x + 8 < 0 || x > 320 || y + 8 < 0 || y > 240) {
                        buf.SetValue((int)(0), 2);
                    }
                }
                i = i + 1;
            }
        }
        public void drawHitodeUp(int[] buf) {
            // [3] cycles 0 to 7 over three rows: 0 to 1, 2 to 3, then 4 to 7. [4] counts frames
            // alive: 60 frames left at 3, 30 frames right and down at 2, then left at 3 until
            // fully past the left edge. From the spawn at (320, 32) the path turns at (140, 32)
            // and ends its swoop at (200, 92).
            int g = (buf[3] < 2) ? 0 : (buf[3] < 4) ? 32 : 64;
            this.drawTexture((int)(this.hitodeTextureIndex), buf[0], buf[1], (int)(32), (int)(32), (int)(0), g, (int)(32), (int)(96), 255, 0, 255);
            if (buf[4] < 60) {
                buf.SetValue(buf[0] - 3, 0);
            } else if (buf[4] < 90) {
                buf.SetValue(buf[0] + 2, 0);
                buf.SetValue(buf[1] + 2, 1);
            } else if (buf[0] + 32 > 0) {
                buf.SetValue(buf[0] - 3, 0);
            } else {
                buf.SetValue((int)(0), 2);
            }
            buf.SetValue(buf[4] + 1, 4);
            if (buf[3] < 7) {
                buf.SetValue(buf[3] + 1, 3);
            } else {
                buf.SetValue((int)(0), 3);
            }
        }
        public void drawHitodeDown(int[] buf) {
            // Mirrors drawHitodeUp but rises 2 instead of sinking, with a 12-frame cycle of four
            // frames a row. From (320, 176) it swoops up to (200, 116).
            int g = (buf[3] < 4) ? 0 : (buf[3] < 8) ? 32 : 64;
            this.drawTexture((int)(this.hitodeTextureIndex), buf[0], buf[1], (int)(32), (int)(32), (int)(0), g, (int)(32), (int)(96), 255, 0, 255);
            if (buf[4] < 60) {
                buf.SetValue(buf[0] - 3, 0);
            } else if (buf[4] < 90) {
                buf.SetValue(buf[0] + 2, 0);
                buf.SetValue(buf[1] - 2, 1);
            } else if (buf[0] + 32 > 0) {
                buf.SetValue(buf[0] - 3, 0);
            } else {
                buf.SetValue((int)(0), 2);
            }
            buf.SetValue(buf[4] + 1, 4);
            if (buf[3] < 11) {
                buf.SetValue(buf[3] + 1, 3);
            } else {
                buf.SetValue((int)(0), 3);
            }
        }
        public int getTaiY<T>(T unused) {
            // Advances first and then reads, so successive calls return 50, 100, 150, 200, 0 and
            // repeat; the first fish after reset gets 50.
            if (this.taiNumValues[0] < 4) {
                this.taiNumValues.SetValue(this.taiNumValues[0] + 1, 0);
            } else {
                this.taiNumValues.SetValue((int)(0), 0);
            }
            return  this.taiNumValues[0] * 50;
        }
        public void drawTai(int[] buf) {
            // [4] holds the base height set at spawn, and y is rebuilt from it each frame as base
            // + 2 × wave[[3]]. With [3] cycling 0 to 15, a fish based at 100 goes 100, 102, 104,
            // 104, 106 and on down to 94. It moves 3 left a frame and is freed once x < -48,
            // wholly off screen.
            buf.SetValue(buf[4] + (this.waveValues[buf[3]] * 2), 1);
            int g = (buf[3] < 5) ? 0 : 
                    ((buf[3] < 10) ? 32 : 64);
            this.drawTexture((int)(this.taiTextureIndex), buf[0], buf[1], (int)(48), (int)(32), (int)(0), g, (int)(48), (int)(96), 255, 0, 255);
            buf.SetValue(buf[0] - 3, 0);
            if (buf[0] < -48) {
                buf.SetValue((int)(0), 2);
            }
            if (buf[3] < 15) {
                buf.SetValue(buf[3] + 1, 3);
            } else {
                buf.SetValue((int)(0), 3);
            }
        }
        public void drawTai2(int[] buf) {
            // Same size and 16-frame animation as drawTai but from its own sheet, flying straight
            // at its base height at 5 pixels a frame.
            buf.SetValue(buf[4], 1);
            int g = (buf[3] < 5) ? 0 : 
                    ((buf[3] < 10) ? 32 : 64);
            this.drawTexture((int)(this.tai2TextureIndex), buf[0], buf[1], (int)(48), (int)(32), (int)(0), g, (int)(48), (int)(96), 255, 0, 255);
            buf.SetValue(buf[0] - 5, 0);
            if (buf[0] < -48) {
                buf.SetValue((int)(0), 2);
            }
            if (buf[3] < 15) {
                buf.SetValue(buf[3] + 1, 3);
            } else {
                buf.SetValue((int)(0), 3);
            }
        }
        public void drawKurageFactory(int[] buf) {
            // Creeps left 1 pixel a frame and is freed once x < -64. [4] counts 0 to 119, and at
            // 30 in each 120-frame cycle the factory spawns a jellyfish at its own position with
            // toughness 10 and [3] = 30, so drawKurage sets it rising at once. A new slot numbered
            // above the factory's own is drawn later in this same frame.
            int g = (buf[3] < 4) ? 0 : 48;
            this.drawTexture((int)(this.kurageFactoryTextureIndex), buf[0], buf[1], (int)(64), (int)(48), (int)(0), g, (int)(64), (int)(96), 255, 0, 255);
            buf.SetValue(buf[0] - 1, 0);
            if (buf[0] < -64) {
                buf.SetValue((int)(0), 2);
            }
            if (buf[4] == 30) {
                int e = this.allocBuffer(this.enemyBuffer, (int)(0));
                if (e != -1) {
                    this.setEnemyParam(this.enemyBuffer[e], buf[0], buf[1], (int)(48), (int)(48), (int)(5));
                    this.enemyBuffer[e].SetValue(this.kurageNumValues[0], 4);
                    this.enemyBuffer[e].SetValue((int)(30), 3);
                    this.enemyBuffer[e].SetValue((int)(10), 5);
                    this.kurageNumValues.SetValue((this.kurageNumValues[0] < 2) ? 
                            
                            (this.kurageNumValues[0] + 1) : 0, 0);
                }
            }
            if (buf[4] < 119) {
                buf.SetValue(buf[4] + 1, 4);
            } else {
                buf.SetValue((int)(0), 4);
            }
            if (buf[3] < 7) {
                buf.SetValue(buf[3] + 1, 3);
            } else {
                buf.SetValue((int)(0), 3);
            }
        }
        public void drawKurage(int[] buf) {
            // [3] cycles 0 to 59, and at 30 a drift direction is drawn: right if the low two
            // random bits are both 0 (chance 1 in 4), else left. Frames 30 to 59 rise 2 and drift
            // 1; frames 0 to 29 sink 1 with no drift. Each 60-frame cycle thus nets 30 pixels up,
            // and the slot is freed once the sprite is wholly above the top edge.
            int g = (buf[3] < 30) ? 0 : 48;
            this.drawTexture((int)(this.kurageTextureIndex), buf[0], buf[1], (int)(48), (int)(48), (int)(0), g, (int)(48), (int)(96), 255, 0, 255);
            if (buf[3] == 30) {
                buf.SetValue(((AlroLia.getbits((int)(this.xor128<Unit>(null)), (int)(2))) == 0) ? 1 : 0, 4);
            }
            if (buf[3] < 30) {
                buf.SetValue(buf[1] + 1, 1);
            } else {
                buf.SetValue(buf[1] - 2, 1);
            }
            if (buf[3] >= 30) {
                if (buf[4] == 0) {
                    buf.SetValue(buf[0] - 1, 0);
                } else {
                    buf.SetValue(buf[0] + 1, 0);
                }
            }
            if (buf[1] + 48 < 0) {
                buf.SetValue((int)(0), 2);
            }
            if (buf[3] < 59) {
                buf.SetValue(buf[3] + 1, 3);
            } else {
                buf.SetValue((int)(0), 3);
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1})]
        public void drawTako(int id, int[] buf) {
            // Kind 6 spawns at the bottom, uses tako_texture and aims its three shots up and left;
            // kind 7 spawns at the top, uses takorev_texture and aims down and left. Every shot
            // moves about 2 pixels a frame: (-362, ±362) on the diagonal, plus one flatter and one
            // steeper. [3] cycles 0 to 59. At 30 the octopus fires and picks a random direction
            // bit, and from 45 to 59 it walks 2 that way on top of its steady 1-pixel drift left,
            // netting 3 left or 1 right.
            int g = (buf[3] < 45) ? 0 : 
                    ((AlroLia.getbits(buf[3], (int)(4))) < 8) ? (int)(0) : (int)(48);
            int t = (id == 6) ? this.takoTextureIndex : (int)(this.takorevTextureIndex);
            this.drawTexture((int)(t), buf[0], buf[1], (int)(32), (int)(48), (int)(0), g, (int)(32), (int)(96), 255, 0, 255);
            if (buf[3] == 30) {
                buf.SetValue((int)(AlroLia.getbits((int)(this.xor128<Unit>(null)), (int)(1))), 4);
                int x = buf[0] + 16;
                int y = buf[1] + 24;
                if (id == 6) {
                    this.setEnemyTamaParam(x, y, (int)(-362), (int)(-362));
                    this.setEnemyTamaParam(x, y, (int)(-462), (int)(-214));
                    this.setEnemyTamaParam(x, y, (int)(-214), (int)(-462));
                } else {
                    this.setEnemyTamaParam(x, y, (int)(-362), (int)(362));
                    this.setEnemyTamaParam(x, y, (int)(-462), (int)(214));
                    this.setEnemyTamaParam(x, y, (int)(-214), (int)(462));
                }
            }
            if (buf[3] >= 45) {
                if (buf[4] == 0) {
                    buf.SetValue(buf[0] - 2, 0);
                } else {
                    buf.SetValue(buf[0] + 2, 0);
                }
            }
            buf.SetValue(buf[0] - 1, 0);
            if (buf[0] + 48 < 0) {
                buf.SetValue((int)(0), 2);
            }
            buf.SetValue((int)(((buf[3] < 59) ?
            (buf[3] + 1) : 0)), 3);
        }
        public void drawBoss(int[] buf) {
            // [4] is the phase. Phase 0 rises 5 a frame from y 256 until y < 60, which happens at
            // 56 after 40 frames. Phase 1 sweeps 2 a frame between y 0 and past 144, with
            // boss_num[0] 0 for down and 1 for up. Whenever [3] is 0, once in its 12-frame cycle,
            // phase 1 fires three 2-pixel shots from 32 below y.
            int texU;
            if (buf[4] == 0) {
                buf.SetValue(buf[1] - 5, 1);
                if (buf[1] < 60) {
                    buf.SetValue((int)(1), 4);
                }
            } else if (buf[4] == 1) {
                if (this.bossNumValues[0] == 0) {
                    buf.SetValue(buf[1] + 2, 1);
                    if (buf[1] > 144) {
                        this.bossNumValues.SetValue((int)(1), 0);
                    }
                } else {
                    buf.SetValue(buf[1] - 2, 1);
                    if (buf[1] <= 0) {
                        this.bossNumValues.SetValue((int)(0), 0);
                    }
                }
                if (buf[3] == 0) {
                    this.setEnemyTamaParam(buf[0], buf[1] + 32, (int)(-362), (int)(-362));
                    this.setEnemyTamaParam(buf[0], buf[1] + 32, (int)(-512), (int)(0));
                    this.setEnemyTamaParam(buf[0], buf[1] + 32, (int)(-362), (int)(362));
                }
                // The band 88 to 89 is 2 wide, so a 2-pixel step lands in it once per sweep. When
                // the sweep count exceeds 3 + r, where r is a random 0 to 3, the boss moves to
                // phase 2 and both counters reset.
                if (buf[1] >= 88 && buf[1] < 90) {
                    this.bossNumValues.SetValue(this.bossNumValues[1] + 1, 1);
                    if (this.bossNumValues[1] > 3 + (AlroLia.getbits((int)(this.xor128<Unit>(null)), (int)(2)))) {
                        buf.SetValue((int)(2), 4);
                        this.bossNumValues.SetValue((int)(0), 0);
                        this.bossNumValues.SetValue((int)(0), 1);
                    }
                }
            } else if (buf[4] == 2) {
                // Phase 2 charges left 6 a frame until wholly off screen (x + 128 < 0), then
                // returns 4 a frame toward x 206, snaps to it and goes back to phase 1.
                if (this.bossNumValues[0] == 0) {
                    buf.SetValue(buf[0] - 6, 0);
                    if (buf[0] + 128 < 0) {
                        this.bossNumValues.SetValue((int)(1), 0);
                    }
                } else {
                    buf.SetValue(buf[0] + 4, 0);
                    if (buf[0] >= 206) {
                        buf.SetValue((int)(206), 0);
                        this.bossNumValues.SetValue((int)(0), 0);
                        buf.SetValue((int)(1), 4);
                    }
                }
            }
            // The charging phase takes the right 128-pixel column of the sheet; [3] cycles 0 to 11
            // over the three 96-pixel rows.
            if (buf[4] == 2) {
                texU = 128;
            } else {
                texU = 0;
            }
            int v = (buf[3] < 4) ? 0 :
                    (buf[3] < 8) ? 96 : 192;
            this.drawTexture((int)(this.bossTextureIndex), buf[0] - 16, buf[1] - 16, (int)(128), (int)(96), (int)(texU), v, (int)(256), (int)(288), 255, 0, 255);
            if (buf[3] < 11) {
                buf.SetValue(buf[3] + 1, 3);
            } else {
                buf.SetValue((int)(0), 3);
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1})]
        public void drawTikei(int id, int[] buf) {
            // id 0 takes the top strip's row of the 128×32 sheet and id 1 the bottom's. The strip
            // scrolls 1 pixel a frame and is freed once wholly past the left edge.
            int v = (id == 0) ? 0 : 16;
            this.drawTexture((int)(this.tikeiTextureIndex), buf[0], buf[1], (int)(128), (int)(16), (int)(0), v, (int)(128), (int)(32), 255, 0, 255);
            buf.SetValue(buf[0] - 1, 0);
            if (buf[0] + 128 < 0) {
                buf.SetValue((int)(0), 2);
            }
        }
        public void drawTikei2(int[] buf) {
            this.drawTexture((int)(this.tikei2TextureIndex), buf[0], buf[1] - 8, (int)(64), (int)(64), (int)(0), (int)(0), (int)(64), (int)(64), 255, 0, 255);
            buf.SetValue(buf[0] - 1, 0);
            if (buf[0] + 64 < 0) {
                buf.SetValue((int)(0), 2);
            }
        }
        public void drawExplosion<T>(T unused) {
            this.drawExplosionLoop(0);
        }
        /// <summary>
        /// [3] runs 0..11 over three 32×32 frames of four frames each; the slot is freed after the
        /// last.
        /// </summary>
        public void drawExplosionLoop(int i) {
            while (i < this.explosionBuffer.Length) {
                int[] buf = this.explosionBuffer[i];
                if (buf[2] != 0) {
                    int g = (buf[3] < 4) ? 0 : (buf[3] < 8) ? 32 : 64;
                    this.drawTexture((int)(this.explosionTextureIndex), buf[0], buf[1], (int)(32), (int)(32), (int)(0), g, (int)(32), (int)(96), 255, 0, 255);
                    if (buf[3] < 11) {
                        buf.SetValue(buf[3] + 1, 3);
                    } else {
                        buf.SetValue((int)(0), 2);
                    }
                }
                i = i + 1;
            }
        }
        /// <summary>
        /// Terrain requests are queued after the creature requests; gameMain calls both loops
        /// directly.
        /// </summary>
        public void drawEnemy<T>(T unused) {
            this.drawEnemyLoop(0);
            this.drawTikeiLoop(0);
        }
        public void drawEnemyLoop(int i) {
            while (i < this.enemyBuffer.Length) {
                int[] buf = this.enemyBuffer[i];
                // Dispatches on the kind in [2]. A free slot and the terrain codes match no case
                // here, since drawTikeiLoop handles terrain, and a draw method that frees its slot
                // writes 0 to [2] itself.
                int id = buf[2];
                if (id == 1) {
                    this.drawHitodeUp(buf);
                } else if (id == 2) {
                    this.drawHitodeDown(buf);
                } else if (id == 3) {
                    this.drawTai(buf);
                } else if (id == 4) {
                    this.drawKurageFactory(buf);
                } else if (id == 5) {
                    this.drawKurage(buf);
                } else if (id == 6 || id == 7) {
                    this.drawTako(id, buf);
                } else if (id == 8) {
                    this.drawTai2(buf);
                } else if (id == 50) {
                    this.drawBoss(buf);
                }
                i = i + 1;
            }
        }
        public void drawTikeiLoop(int i) {
            while (i < this.enemyBuffer.Length) {
                int[] buf = this.enemyBuffer[i];
                if (buf[2] == 100) {
                    this.drawTikei((int)(0), buf);
                } else if (buf[2] == 101) {
                    this.drawTikei((int)(1), buf);
                } else if (buf[2] == 102) {
                    this.drawTikei2(buf);
                }
                i = i + 1;
            }
        }
        [CompilationArgumentCounts(new int[]{1, 1, 1, 1})]
        public void bufferToIndex(int[][] buf, int[] idxbuf, int idx, int cnt) {
            idxbuf.SetValue((int)(-1), 0);
            this.bufferToIndexLoop(buf, idxbuf, idx, cnt);
        }
        /// <summary>
        /// Writes the live slots from idx on, in order, from position cnt of idxbuf, then -1.
        /// </summary>
        [CompilationArgumentCounts(new int[]{1, 1, 1, 1})]
        public void bufferToIndexLoop(int[][] buf, int[] idxbuf, int idx, int cnt) {
            // With all 256 slots live, the closing -1 lands at idxbuf[256], the last of the 257
            // entries.
            while (idx < buf.Length) {
                if (buf[idx][2] != 0) {
                    idxbuf.SetValue(idx, cnt);
                    cnt = cnt + 1;
                }
                idx = idx + 1;
            }
            idxbuf.SetValue((int)(-1), cnt);
        }
        public int getRand(int f) {
            // Maps 0 to 7 to an offset: 0 and 1 give -2, 2 and 3 give -1, 4 gives 0, 5 and 6 give
            // 1, and 7 gives 2. Fed three random bits, the average is -1/4.
            if (f < 2) {
                return  -2;
            }
            if (f < 4) {
                return  -1;
            }
            if (f < 5) {
                return  0;
            }
            if (f < 7) {
                return  1;
            }
            return  2;
        }
        public int getEbiNum(int id) {
            // The number of shrimp each creature kind releases when defeated; any other code, the
            // boss and terrain included, gives 0.
            if (id == 1) {
                return  5;
            }
            if (id == 2) {
                return  5;
            }
            if (id == 3) {
                return  6;
            }
            if (id == 4) {
                return  10;
            }
            if (id == 5) {
                return  5;
            }
            if (id == 6) {
                return  6;
            }
            if (id == 7) {
                return  6;
            }
            if (id == 8) {
                return  8;
            }
            return  0;
        }
        /// <summary>
        /// Shrimp drift left with the stream, 1 to 5 a frame, and up to 2 up or down, so each one
        /// leaves the screen.
        /// </summary>
        [CompilationArgumentCounts(new int[]{1, 1, 1})]
        public void summonEbi(int x, int y, int n) {
            while (n > 0) {
                // Makes n attempts. When the pool is full the remaining shrimp are skipped, but n
                // still counts down. Two fresh random values set [4] to -5 through -1 and [5] to
                // -2 through 2.
                int e = this.allocEbi((int)(0));
                if (e != -1) {
                    int[] b = this.ebiBuffer[e];
                    b.SetValue((int)(x), 0);
                    b.SetValue((int)(y), 1);
                    b.SetValue((int)(1), 2);
                    b.SetValue(this.getRand(AlroLia.getbits((int)(this.xor128<Unit>(null)), (int)(3))) - 3, 4);
                    b.SetValue(this.getRand(AlroLia.getbits((int)(this.xor128<Unit>(null)), (int)(3))), 5);
                }
                n = n - 1;
            }
        }
        /// <summary>
        /// Each ink shot (8×8) against each enemy box. A hit frees the shot and takes one from the
        /// toughness in [5]; a hit with none left defeats the enemy.
        /// </summary>
        public void checkIkaTama_Enemy_Loop(int i) {
            // Both lists come from this frame's bufferToIndex, and the outer walk ends at the -1
            // after the last live shot. A shot that has hit stops the inner walk, so it damages at
            // most one enemy, and enemies freed earlier in the walk are skipped by their [2].
            while (this.ikaTamaIndex[i] != -1) {
                int[] tama = this.ikaTamaBuffer[this.ikaTamaIndex[i]];
                int j = 0;
                while (tama[2] != 0 && this.enemyIndex[j] != -1) {
                    int[] buf = this.enemyBuffer[this.enemyIndex[j]];
                    // The inequalities are strict, so boxes that only touch don't hit: a shot at x
                    // 92 against an enemy at x 100 fails 92 + 8 > 100, and at least one pixel must
                    // overlap.
                    if (buf[2] != 0 && tama[0] + 8 > buf[0] && tama[0] < buf[0] + buf[6] && tama[1] + 8 > buf[1] && tama[1] < buf[1] + buf[7]) {
                        tama.SetValue((int)(0), 2);
                        if (buf[5] > 0) {
                            buf.SetValue(buf[5] - 1, 5);
                        } else {
                            // The boss is not exploded here. Instead it starts drawEvent's
                            // sequence at its last position.
                            if (buf[2] == 50) {
                                this.eventCounterValues.SetValue((int)(0), 0);
                                this.eventCounterValues.SetValue((int)(1), 1);
                                this.eventDataValues.SetValue(buf[0], 0);
                                this.eventDataValues.SetValue(buf[1], 1);
                            } else {
                                this.setExplosion(buf[0], buf[1]);
                                this.summonEbi(buf[0], buf[1], this.getEbiNum(buf[2]));
                            }
                            buf.SetValue((int)(0), 2);
                        }
                    }
                    j = j + 1;
                }
                i = i + 1;
            }
        }
        /// <summary>
        /// Each shrimp taken by the squid's 32×32 box is worth 10.
        /// </summary>
        public void checkIka_Ebi_Loop(int i) {
            // The position is read once before the walk, and the walk has no liveness test, so
            // shrimp are collected during the death blink too.
            int x = this.ikaDataValues[0];
            int y = this.ikaDataValues[1];
            while (this.ebiIndex[i] != -1) {
                int[] buf = this.ebiBuffer[this.ebiIndex[i]];
                if (x + 32 > buf[0] && x < buf[0] + 16 && y + 32 > buf[1] && y < buf[1] + 16) {
                    buf.SetValue((int)(0), 2);
                    this.ikaScoreValues.SetValue(this.ikaScoreValues[0] + 10, 0);
                    this.setSE(this.ikaEbiSeId);
                }
                i = i + 1;
            }
        }
        public void checkIkaTama_Enemy<T>(T unused) {
            this.checkIkaTama_Enemy_Loop(0);
        }
        public void checkIka_Ebi<T>(T unused) {
            this.checkIka_Ebi_Loop(0);
        }
        public void killIka<T>(T unused) {
            // Queues three explosions around the squid and halves the score by shifting, so 255
            // becomes 127. State 3 and a 90-frame count then start the blink, during which
            // checkIka_Enemy and checkIka_EnemyTama skip the squid.
            this.setExplosion(this.ikaDataValues[0], this.ikaDataValues[1]);
            this.setExplosion(this.ikaDataValues[0] + 14, this.ikaDataValues[1] + 18);
            this.setExplosion(this.ikaDataValues[0] - 4, this.ikaDataValues[1] + 12);
            this.ikaScoreValues.SetValue((int)((this.ikaScoreValues[0] >> 1)), 0);
            this.ikaDataValues.SetValue((int)(3), 2);
            this.ikaDataValues.SetValue((int)(90), 4);
        }
        public void checkIka_Enemy<T>(T unused) {
            if (this.ikaDataValues[2] != 3) {
                this.checkIka_Enemy_Loop(0);
            }
        }
        public void checkIka_EnemyTama<T>(T unused) {
            if (this.ikaDataValues[2] != 3) {
                this.checkIka_EnemyTama_Loop(0);
            }
        }
        /// <summary>
        /// The walk stops once the squid is dead, so one frame kills it at most once.
        /// </summary>
        public void checkIka_Enemy_Loop(int i) {
            int x = this.ikaDataValues[0];
            int y = this.ikaDataValues[1];
            while (this.isIkaLive((int)(0)) && this.enemyIndex[i] != -1) {
                int[] buf = this.enemyBuffer[this.enemyIndex[i]];
                if (buf[2] != 0 && x + 32 > buf[0] && x < buf[0] + buf[6] && y + 32 > buf[1] && y < buf[1] + buf[7]) {
                    this.killIka((int)(0));
                }
                i = i + 1;
            }
        }
        public void checkIka_EnemyTama_Loop(int i) {
            int x = this.ikaDataValues[0];
            int y = this.ikaDataValues[1];
            // Shot positions are scaled back from × 256 to pixels. A shot that kills the squid is
            // not freed and stays in flight.
            while (this.isIkaLive((int)(0)) && this.enemyTamaIndex[i] != -1) {
                int[] buf = this.enemyTamaBuffer[this.enemyTamaIndex[i]];
                int tx = buf[0] / 256;
                int ty = buf[1] / 256;
                if (x + 32 > tx && x < tx + 8 && y + 32 > ty && y < ty + 8) {
                    this.killIka((int)(0));
                }
                i = i + 1;
            }
        }
        public void drawBG<T>(T unused) {
            // wave_cnt[1] flips every frame, and on the frame it becomes 1 the phase in
            // wave_cnt[0] steps through 0 to 15. bg_x[0] advances on the other frames, so it wraps
            // from 639 to 0 every 1280 frames. Only these counters change; no draw request is
            // queued here.
            if (this.waveCountValues[1] == 0) {
                this.waveCountValues.SetValue((int)(1), 1);
                if (this.waveCountValues[0] < 15) {
                    this.waveCountValues.SetValue(this.waveCountValues[0] + 1, 0);
                } else {
                    this.waveCountValues.SetValue((int)(0), 0);
                }
            } else {
                this.waveCountValues.SetValue((int)(0), 1);
            }
            if ((AlroLia.getbits(this.waveCountValues[1], 1)) == 0) {
                if (this.bgXValues[0] < 639) {
                    this.bgXValues.SetValue(this.bgXValues[0] + 1, 0);
                } else {
                    this.bgXValues.SetValue((int)(0), 0);
                }
            }
        }
        public void drawEvent<T>(T unused) {
            // event_counter[0] starts at 0 when the boss falls. On every 4th frame up to 60, an
            // explosion lands at a random offset of -63 to +64 pixels on each axis around the boss
            // position, computed as 64 minus seven random bits. On every 8th frame from 60 to 240,
            // three shrimp spawn there. At frame 255 the blind begins closing.
            if ((AlroLia.getbits(this.eventCounterValues[0], 2)) == 0) {
                if (this.eventCounterValues[0] <= 60) {
                    this.setExplosion(64 - (AlroLia.getbits((int)(this.xor128<Unit>(null)), (int)(7))) + this.eventDataValues[0], 64 - (AlroLia.getbits((int)(this.xor128<Unit>(null)), (int)(7))) + this.eventDataValues[1]);
                }
            }
            if ((AlroLia.getbits(this.eventCounterValues[0], 3)) == 0) {
                if (this.eventCounterValues[0] >= 60 && this.eventCounterValues[0] <= 240) {
                    this.summonEbi((int)(this.eventDataValues[0]), (int)(this.eventDataValues[1]), (int)(3));
                }
            }
            if (this.eventCounterValues[0] == 255) {
                this.blindEffectValues.SetValue((int)(2), 0);
            }
            this.eventCounterValues.SetValue(this.eventCounterValues[0] + 1, 0);
        }
        public void drawBlind<T>(T unused) {
            if (this.blindEffectValues[0] != 0) {
                this.drawBlindLoop(0);
            }
        }
        /// <summary>
        /// Five slats of 48 rows, slat i to 4 each covered from its top by blind_effect[1] rows, so
        /// 0 leaves the screen open and 48 covers it.
        /// </summary>
        public void drawBlindLoop(int i) {
            while (i < 5 && this.blindEffectValues[1] > 0) {
                this.drawRect((int)(0), i * 48, (int)(320), this.blindEffectValues[1], 0, 0, (int)(0));
                i = i + 1;
            }
        }
        public void updateStage<T>(T unused) {
            // A row is spawned on frames where the 0 to 15 counter is 0, then the row advances and
            // holds at 255. From then on row 255 is read again every 16 frames.
            if (this.stageIndexValues[1] == 0) {
                this.updateStageLoop(0);
                if (this.stageIndexValues[0] < 255) {
                    this.stageIndexValues.SetValue(this.stageIndexValues[0] + 1, 0);
                } else {
                    this.stageIndexValues.SetValue((int)(255), 0);
                }
            }
            if (this.stageIndexValues[1] < 15) {
                this.stageIndexValues.SetValue(this.stageIndexValues[1] + 1, 1);
            } else {
                this.stageIndexValues.SetValue((int)(0), 1);
            }
        }
        /// <summary>
        /// Brings in each nonzero code of row stage_index[0], cells i to 7, at the right edge with
        /// the box of the sprite its draw method draws. [5] is the toughness: hits beyond it defeat
        /// the enemy.
        /// </summary>
        public void updateStageLoop(int i) {
            while (i < 8) {
                // Cells are read left to right, and each nonzero code takes the lowest free slot;
                // with the pool full that code is skipped for good.
                int id = this.stageDataBuffer[this.stageIndexValues[0]][i];
                int e = (id != 0) ? this.allocEnemy((int)(0)) : -1;
                if (e != -1) {
                    int[] buf = this.enemyBuffer[e];
                    if (id == 1) {
                        this.setEnemyParam(buf, (int)(320), (int)(32), (int)(32), (int)(32), id);
                    } else if (id == 2) {
                        this.setEnemyParam(buf, (int)(320), (int)(176), (int)(32), (int)(32), id);
                    } else if (id == 3 || id == 8) {
                        // Fish take heights in turn from getTaiY and keep them in [4], the base
                        // that drawTai and drawTai2 work from.
                        int y = this.getTaiY((int)(0));
                        this.setEnemyParam(buf, (int)(320), y, (int)(48), (int)(32), id);
                        buf.SetValue(y, 4);
                    } else if (id == 4) {
                        this.setEnemyParam(buf, (int)(320), (int)(192), (int)(64), (int)(48), id);
                        // The factory's toughness of 10 means it takes 11 hits; the boss's 100
                        // below means 101.
                        buf.SetValue((int)(10), 5);
                    } else if (id == 6) {
                        this.setEnemyParam(buf, (int)(320), (int)(192), (int)(32), (int)(48), id);
                    } else if (id == 7) {
                        this.setEnemyParam(buf, (int)(320), (int)(0), (int)(32), (int)(48), id);
                    } else if (id == 50) {
                        // Phase 0 in [4] raises the boss from below the screen. Its box is the
                        // 128×96 sprite less the 16-pixel margin drawBoss draws around it.
                        this.setEnemyParam(buf, (int)(206), (int)(256), (int)(96), (int)(64), id);
                        buf.SetValue((int)(100), 5);
                    } else if (id == 100) {
                        this.setEnemyParam(buf, (int)(320), (int)(0), (int)(128), (int)(16), id);
                    } else if (id == 101) {
                        this.setEnemyParam(buf, (int)(320), (int)(224), (int)(128), (int)(16), id);
                    } else if (id == 102) {
                        // Drawn 8 above y, the rock rests on the bottom terrain; its box is the
                        // 56 drawn rows below y.
                        this.setEnemyParam(buf, (int)(320), (int)(168), (int)(64), (int)(56), id);
                    }
                }
                i = i + 1;
            }
        }
        public void gameMain<T>(T unused) {
            // L returns to the title. The rest of this frame still runs on the cleared state, and
            // mainLoop shows the title from the next frame.
            if (this.keyStateValues[8] == 1) {
                this.reset((int)(0));
            }
            this.updateStage((int)(0));
            this.drawBG((int)(0));
            this.drawEnemyLoop(0);
            this.drawTikeiLoop(0);
            this.drawEnemyTamaLoop(0);
            this.drawEbiLoop(0);
            this.drawIka((int)(0));
            this.drawIkaTama((int)(0));
            this.drawExplosionLoop(0);
            // Index lists are rebuilt after every object has moved and after objects leaving the
            // screen have written 0 to their slot. This happens before the collision checks, so
            // the checks see this frame's positions. bufferToIndex heads each list with -1 first,
            // so an empty buffer reads as an empty list. Explosions get no index list.
            this.bufferToIndex(this.enemyBuffer, this.enemyIndex, (int)(0), (int)(0));
            this.bufferToIndex(this.ikaTamaBuffer, this.ikaTamaIndex, (int)(0), (int)(0));
            this.bufferToIndex(this.ebiBuffer, this.ebiIndex, (int)(0), (int)(0));
            this.bufferToIndex(this.enemyTamaBuffer, this.enemyTamaIndex, (int)(0), (int)(0));
            this.checkIkaTama_Enemy_Loop(0);
            this.checkIka_Ebi_Loop(0);
            this.checkIka_Enemy((int)(0));
            this.checkIka_EnemyTama((int)(0));
            // The score is drawn at (10, 10) after every sprite, so only the blind's requests come
            // after it.
            this.drawInt(this.numTextureIndex, (int)(10), (int)(10), this.ikaScoreValues[0], (int)(5));
            if (this.eventCounterValues[1] == 1) {
                this.drawEvent((int)(0));
            }
            // The opening blind after the title uncovers one row per frame, taking 48 frames from
            // shut to open.
            if (this.blindEffectValues[0] == 1) {
                this.blindEffectValues.SetValue(this.blindEffectValues[1] - 1, 1);
                if (this.blindEffectValues[1] == 0) {
                    this.blindEffectValues.SetValue((int)(0), 0);
                }
            }
            // The closing blind after the boss covers one row per frame. Once it is shut, the mode
            // becomes 1, which the result screen then opens, the state moves to result, and the
            // stop sound id is queued.
            if (this.blindEffectValues[0] == 2) {
                this.blindEffectValues.SetValue(this.blindEffectValues[1] + 1, 1);
                if (this.blindEffectValues[1] == 48) {
                    this.blindEffectValues.SetValue((int)(1), 0);
                    this.gameStateValues.SetValue((int)(2), 0);
                    this.setSE(this.stopBgmId);
                }
            }
            this.drawBlind((int)(0));
        }
        public void titleMain<T>(T unused) {
            // Clears the screen with texture 20, then slides the 320×64 logo down from y -64.
            // title_data[0] stops at 86, leaving the logo at y 22, and the music id is queued only
            // on the frame when that counter is 0.
            this.drawTexture((int)(20), (int)(0), (int)(0), (int)(320), (int)(240), (int)(0), (int)(0), (int)(320), (int)(240), 0, 0, (int)(0));
            this.drawTexture((int)(this.titleTextureIndex), (int)(0), this.titleDataValues[0] - 64, (int)(320), (int)(64), (int)(0), (int)(0), (int)(320), (int)(64), 0, 0, 255);
            if (this.titleDataValues[0] == 0) {
                this.setSE(this.susumeBgmId);
            }
            if (this.titleDataValues[0] < 86) {
                this.titleDataValues.SetValue(this.titleDataValues[0] + 1, 0);
            }
            if (this.titleDataValues[0] == 86) {
                if (this.titleDataValues[2] == 0) {
                    // A face or shoulder key: A, B, X, Y, L or R.
                    if (this.keyStateValues[4] == 1 || this.keyStateValues[5] == 1 || this.keyStateValues[6] == 1
                            || this.keyStateValues[7] == 1 || this.keyStateValues[8] == 1 || this.keyStateValues[9] == 1) {
                        this.setSE(this.ikaEbiSeId);
                        this.titleDataValues.SetValue((int)(1), 2);
                        this.blindEffectValues.SetValue((int)(1), 0);
                    }
                }
                // title_data[1] cycles 0 to 29 and the prompt shows for 0 to 14, so it is on 15
                // frames and off 15.
                if (this.titleDataValues[1] < 15) {
                    this.drawTexture((int)(this.anykeyTextureIndex), (int)(80), (int)(140), (int)(160), (int)(16), (int)(0), (int)(0), (int)(160), (int)(16), 255, 0, 255);
                }
                this.drawTexture((int)(this.creditTextureIndex), (int)(76), (int)(188), (int)(168), (int)(48), (int)(0), (int)(0), (int)(168), (int)(48), 255, 0, 255);
                if (this.titleDataValues[1] < 29) {
                    this.titleDataValues.SetValue(this.titleDataValues[1] + 1, 1);
                } else {
                    this.titleDataValues.SetValue((int)(0), 1);
                }
            }
            // On this screen mode 1 closes the blind. When it is shut, reset restores the start
            // state, and the blind is set back to fully covered in mode 1 so that gameMain opens
            // it over play.
            if (this.blindEffectValues[0] == 1) {
                this.blindEffectValues.SetValue(this.blindEffectValues[1] + 1, 1);
                if (this.blindEffectValues[1] == 48) {
                    this.reset((int)(0));
                    this.blindEffectValues.SetValue((int)(1), 0);
                    this.blindEffectValues.SetValue((int)(48), 1);
                    this.gameStateValues.SetValue((int)(1), 0);
                    this.setSE(this.bgmBgmId);
                }
            }
            this.drawBlind((int)(0));
        }
        public void resultMain<T>(T unused) {
            // Shows the final score at (120, 100). Keys count only once the blind is fully open,
            // and reset then returns to the title.
            this.drawTexture((int)(20), (int)(0), (int)(0), (int)(320), (int)(240), (int)(0), (int)(0), (int)(320), (int)(240), 0, 0, (int)(0));
            this.drawInt(this.numTextureIndex, (int)(120), (int)(100), this.ikaScoreValues[0], (int)(5));
            if (this.blindEffectValues[0] == 1) {
                this.blindEffectValues.SetValue(this.blindEffectValues[1] - 1, 1);
                if (this.blindEffectValues[1] == 0) {
                    this.blindEffectValues.SetValue((int)(0), 0);
                }
            }
            if (this.blindEffectValues[0] == 0) {
                // A face or shoulder key: A, B, X, Y, L or R.
                if (this.keyStateValues[4] == 1 || this.keyStateValues[5] == 1 || this.keyStateValues[6] == 1
                        || this.keyStateValues[7] == 1 || this.keyStateValues[8] == 1 || this.keyStateValues[9] == 1) {
                    this.reset((int)(0));
                }
            }
            this.drawBlind((int)(0));
        }
        public void mainLoop() {
            // Both queue counts drop to 0 first, so after the call the queues hold only this
            // frame's requests. A game_state other than 0, 1 or 2 queues nothing.
            this.primitiveIndexValues.SetValue((int)(0), 0);
            this.soundPrimitiveIndexValues.SetValue((int)(0), 0);
            if (this.gameStateValues[0] == 0) {
                this.titleMain((int)(0));
            } else if (this.gameStateValues[0] == 1) {
                this.gameMain((int)(0));
            } else if (this.gameStateValues[0] == 2) {
                this.resultMain((int)(0));
            }
        }
    }
}
