/*
 * A MonoBehaviour state machine keyed by string ids, a spreadsheet loader that turns a binary or
 * text resource into rows grouped by category with columns found by heading, logging hooks that
 * are compiled only under the TESTIN symbol, and a lowercase prefix trie. For the state machine,
 * CreateSSM attaches the component, AddState registers states, Transition runs the old state's
 * exit callback and the new state's entry callback, and Update calls the current state's update
 * callback unless a wait is counting down. Spreadsheet does all its loading in its constructor,
 * and every typed getter reads through GetValue, which caches the rows of the last category asked
 * for. Trie stores each word as a chain of Node children ending in an end-of-word marker, and
 * Match walks that chain to collect the words that start with a prefix.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class SimpleStateMachine : MonoBehaviour
{ private static bool m_globalDebug = false;
  /// <summary>
  /// With a null go, a new GameObject is made just for the machine and DedicatedObj is set, so
  /// UnloadSelf later destroys that whole object; with a given go, only this component is added and
  /// later removed.
  /// </summary>
  public static SimpleStateMachine CreateSSM(  GameObject go,   string name)
  {       bool dedicated=
    false;     if
(go == null )    {go
=new GameObject(j.StringTable.Get(97563));
dedicated=true;
    }

    SimpleStateMachine machine
=    go.AddComponent<SimpleStateMachine>();     if ( (machine!=null)
    )    {machine.m_machineName
=
    name;machine.DedicatedObj
    =    dedicated;
 }  return
 machine;    }
    public
string Name{get{    return
m_machineName;     }
  }
  public bool DedicatedObj{get;set;}    public
bool m_debug
     ;    [
SerializeField]

 private
string m_machineName;private    bool m_lock;

    /// <summary>
    /// Null before the first Transition and after a transition to an id that was never registered.
    /// </summary>
    private SimpleState m_currentState;
    /// <summary>
    /// Keyed by StateId; AddState rejects duplicate and empty ids, so each key maps to exactly one
    /// state.
    /// </summary>
    private Dictionary<string,SimpleState>m_stateMap=    new
Dictionary<string,    SimpleState>()
    ;
    public bool Lock{get{return m_lock;

    }set{m_lock
    =value;}
    }public string State
     {get{string currentId;     if(m_currentState
!=null)     {currentId=m_currentState.StateId
;    }else    {currentId=
 null;
}    return
currentId;}
    }public void AddState(SimpleState state)
 {if(m_stateMap.ContainsKey    (state.
 StateId))
    {UnityEngine.Debug    .LogError
(j.StringTable.Get(97600)+Name
 +j.StringTable.Get    (97609
)
+state   .
 StateId)  ;
// A repeated id is logged and ignored, so the first state registered under an id is kept.
return

;   }        if    (state
     .StateId   .
     Length    ==0)
 {
 UnityEngine
    .Debug.LogError(j
.StringTable.Get(97600)+Name
    +j.StringTable
. Get(97662));  return;}m_stateMap     .Add(state
    .StateId,state    )

;}public
void

Transition    (string

 stateId)
{   if (m_lock) {
 // While Lock is set, every transition is refused with a warning and no callbacks run; a
 // transition that goes through also clears any pending wait.
 UnityEngine.Debug.LogWarning(j.StringTable.Get(97600)+Name+
    j.StringTable.Get(97699)+stateId
    )    ;return
;}WaitTime    =0;string    previousState=string.Empty;if(m_currentState!=
null    ){previousState=m_currentState.StateId;
// onExit receives the id being moved to, so the state that is leaving knows which state comes
// next.
if (m_currentState.onExit != null)
{m_currentState.onExit
(stateId)

;}
// Clearing the state before the lookup means an unknown stateId leaves the machine with no current
// state, not the old one, because GetState then returns null.
m_currentState=        null;    }    m_currentState    =    GetState
(stateId);
// onEntry gets the previous id, or an empty string on the first transition.
if(m_currentState       !=
null    &&m_currentState
    .onEntry!=    null)
    {m_currentState.onEntry(previousState)
    ;
}
    }private float
     m_waitTime;public    float
WaitTime{get{    return
    m_waitTime;
    }set    {m_waitTime=value;
    }    }
 public

void Update()
{
    // A positive WaitTime holds back onUpdate while it counts down by frame time; in the frame
    // where it reaches zero or below, it is clamped to zero and onUpdate runs at once. With
    // WaitTime 0.05 and 0.02-second frames, the first two frames only subtract (leaving 0.03, then
    // 0.01) and the third frame runs onUpdate.
    if (WaitTime>0) {WaitTime-=Time.deltaTime;if(WaitTime>0){return;}
WaitTime=0;
    }
    if (m_currentState!=null&&m_currentState.onUpdate!=null)
{m_currentState.onUpdate();
    }
}public bool
 IsState(string

 stateId){if    (m_currentState!=
null){return m_currentState.StateId    ==
stateId    ;}return
false;    }private SimpleState GetState(string stateId)

    {if (!m_stateMap.ContainsKey(stateId))
{UnityEngine.Debug.LogError(j.StringTable.Get(97600)+Name+j.StringTable.Get(97788)+
    stateId);return
null;   }
        return m_stateMap[stateId];
}       public string GetDisplayText()
{   string text;    if(m_currentState!=null){text=m_currentState.
  StateId  ;if    (m_waitTime>0)  {
// Markers are added to the id while a wait is pending or the machine is locked; a machine with no
// state shows fixed text instead.
text+=j.StringTable.Get(97863);
    }
if   (m_lock){text    +=
    j.StringTable
    .Get    (97880);}}
    else  {  text=
    j.StringTable.
 Get(97895);    }return
text;}

 public void UnloadSelf    ()
{if    (DedicatedObj)
{
    UnityEngine.Object.Destroy(    gameObject)
;

}
else    {UnityEngine.Object.Destroy    (this)
;}}private

void    OnDrawGizmos   (    )
{    if (m_globalDebug || m_debug)    {
    // Drawn during gizmo passes at the object's position when this machine's m_debug or the shared
    // static flag is on.
    DebugText    .Instance.SetText(
 GetDisplayText(),transform.
position,0,Color.blue)    ;}}
}
public
partial class

Spreadsheet{    private
string m_name;private
Dictionary
<
string,    int>m_headings=

 new Dictionary    <string,
int
>();
/// <summary>
/// Maps a category name to its rows; each row is a list of cell strings in heading order, and rows
/// keep the order in which they were read.
/// </summary>
private Dictionary
    <string,List<
    List<
    string>>>m_categories=
    new
Dictionary<string,
List<List<
string>>
>();private List<List<string>>m_cachedRows;    private
string m_cachedCategory = string.Empty;
    /// <summary>
    /// All loading happens here. A binary asset named with a trailing 'b' is tried first, and the
    /// text asset with the plain name is tried only if that is missing, so a sheet named Items
    /// reads Itemsb if present and Items otherwise. The loaded asset is unloaded after parsing; if
    /// neither asset exists, an error is logged and the sheet stays empty.
    /// </summary>
    public
     Spreadsheet(string
     name)
     {     m_name
 =
    name;
    string binaryName
 =    name+
'b';UnityEngine.TextAsset

 asset=LoadAsset(binaryName);    if(asset!=null    )
{ParseBinary(asset
)   ;
}else{       asset=
         LoadAsset
         (m_name);
  if   (    asset!=
null)
{ParseText(asset
)

;}}if( asset!=null){UnityEngine
.Resources.UnloadAsset(
    asset);}else{    UnityEngine
.Debug.LogError(j.StringTable.Get(98742)+m_name+j
    .StringTable.Get(33131));}    }public string
 Name{      get{return m_name;}}
    /// <summary>
    /// Returns the live key collection of m_categories, not a copy.
    /// </summary>
    public Dictionary<
    string,

    List<List<string>>>.KeyCollection Categories{get{
return
m_categories.Keys    ;}}    private    UnityEngine.TextAsset LoadAsset
    (string
    assetName)
    {
UnityEngine.TextAsset
asset
=null;
 // The as cast yields null when the loaded object is not a TextAsset.
 asset=ResourceMgr.Load(j.StringTable.Get(65442)
    ,assetName,typeof(UnityEngine.TextAsset
    ),true)as
    UnityEngine.TextAsset;
    return asset    ;    }public string
GetString(string category,string name,int

row,string defaultVal = "")
    {return GetValue      (category,name,
row,
    defaultVal);
}public

 string
 GetValue
    (string
category,string name

 ,int row,string defaultVal = ""    )
{    int

index=
GetHeadingIndex
    (name);
// The heading is resolved first. Rows then come from the cache when the category matches the last
// one asked for; otherwise they come from m_categories, which also refills the cache. Any miss,
// whether an unknown heading, an unknown category or a row past the end, logs a warning and
// returns defaultVal.
if(index>=0){if(
 category==m_cachedCategory && m_cachedRows!=null)
{if(row   <   m_cachedRows.Count)
{    return
m_cachedRows[row][    index];

    }UnityEngine.Debug.LogWarning(j.StringTable.Get(97928)+    m_name+j.StringTable.Get(10114)+category+j.StringTable
.   Get    (97955)+name+j.StringTable.Get(97962)+row);
 }
 else if   (m_categories.ContainsKey(category)){m_cachedRows    =m_categories[ category]    ;    m_cachedCategory    =
category  ;  if(row<m_cachedRows.Count)
{return
m_cachedRows [row][
index    ];}UnityEngine

    .Debug

. LogWarning    (j.StringTable.Get(97928)+    m_name+j.StringTable.Get(10114)+category+j.StringTable.Get(97955
    )
+name+j.StringTable.Get(97962)+row);}else
   {UnityEngine.Debug    .LogWarning(j.StringTable.Get(97928)+
 m_name+j.StringTable.Get(98009)+category+j.StringTable.Get(10117));}    }    else
{UnityEngine.Debug.LogWarning(j.StringTable.Get(97928)+m_name+j.StringTable.Get(98050)
    +name+j.StringTable.Get(10117));}return defaultVal;}
/// <summary>
/// An empty cell returns defaultVal with no warning; text that int.TryParse rejects, such as "3.5",
/// logs a warning and also returns defaultVal.
/// </summary>
public  int GetInt(string category,string name,int row,int defaultVal = 0)
{
string value=GetValue(category,name,row,string.Empty)    ;
if (!string.IsNullOrEmpty(value)){

    int
parsed;    if(int.TryParse
(value,    out
parsed))
 {
return parsed;}UnityEngine.Debug.LogWarning
(
string.Concat(new object[]{j.StringTable.Get(97928),m_name
,
j
.StringTable.Get(10114),category
,j.StringTable.Get(97955),name,j.StringTable.Get(97955
)
,    row,j.StringTable.Get    (98105    )}    )    );}return defaultVal;}public float GetFloat(   string
   category
    ,string name,int row,float defaultVal = 0f)

{    string
value=GetValue(category,name,row    ,string.Empty
 )
    ;    if
    (
    !string.IsNullOrEmpty
    (value)
 )
{
// The invariant culture makes "1.5" read as one and a half whatever the device locale is.
float     parsed;if   (float
.TryParse
(    value
    ,System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out     parsed)

    )
{return parsed;    }UnityEngine.Debug.LogWarning
     (string.Concat(new
     object
[]
    {
j.StringTable.Get(97928)   ,   m_name,
j.    StringTable
.Get
(10114),category,j.StringTable

.Get(97955),name,j.StringTable.Get
(97955)    ,    row    ,j.StringTable.Get(98142)}
))    ;    }    return defaultVal;
}
public type
     GetEnum<type>( string
category    ,string
name,int

    row,
    type
defaultVal = default(type)
 )
{string

value= GetValue(category,name,row
,string.Empty);    if( value.
Length==    0
)
{
// An empty cell gives defaultVal, but a value that Enum.Parse rejects logs a warning and returns
// default(type) instead of defaultVal. This Enum.Parse overload is case-sensitive and also accepts
// numeric strings.
return
defaultVal;    }try{     object
parsed=System.Enum.Parse(typeof (type)
,value);
return (type)parsed;
}        catch{UnityEngine.Debug.LogWarning(string.Concat(new object[]
{        j.StringTable.Get(97928),   m_name,j.StringTable.Get(10114),category,j.StringTable.Get(97955),name
,

j.     StringTable.Get(97955)   ,row,j.StringTable      .Get(98175),value,j.StringTable
    .Get(98228

),
typeof(type)
.ToString()}));return
 default(
type)    ;}
    }    public type GetContainEnum<type>   (string    category     ,
string
name,int     row
    ,type defaultVal = default(type))
    {      string value=GetValue(   category,name     ,row,string.Empty    )     ;    return ParseContainEnum
    <type
>(    value,defaultVal);}
    /// <summary>
    /// The member named by the value; else the first member, in declared order, whose name contains
    /// the value, so "DAILY" gives QUEST_TYPE_DAILY. An empty or unmatched value gives defaultVal.
    /// </summary>
    public static type ParseContainEnum<type>(string value, type defaultVal)
    {
        if (string.IsNullOrEmpty(value))
            return defaultVal;
        string[] names = System.Enum.GetNames(typeof(type));
        // An exact name wins over any substring match; string.Contains is ordinal, so "daily"
        // would not match QUEST_TYPE_DAILY.
        string match = names.Contains(value) ? value : names.FirstOrDefault(n => n.Contains(value));
        return match == null ? defaultVal : (type)System.Enum.Parse(typeof(type), match);
    }
    public
   int GetNumRows( string category)
{

    // An unknown category logs a warning and counts as 0 rows.
    string key=category ;  if
    (m_categories.ContainsKey   (
key))

{return    m_categories[key]
.Count;}
UnityEngine.Debug.LogWarning
(
    j.StringTable.Get(97928)+m_name

    +j    .
StringTable.Get(98009)   +
   category+j.StringTable.Get(10117))

;return 0 ;
    } private void ParseBinary(UnityEngine.TextAsset asset)
{
    System.IO.MemoryStream
    stream    =new
    System.IO.MemoryStream(
    asset.bytes    )  ;
// The asset bytes are deserialized into the spreadsheet message type; a null result logs a warning
// and leaves the sheet empty.
EvnoRia serializer=new EvnoRia();
net.velmevel.proto.DataSpreadsheet data=serializer.Deserialize(stream,null,
    typeof    (net.velmevel.proto.DataSpreadsheet))as    net.velmevel.proto.DataSpreadsheet  ; if (data
 ==   null )
{
UnityEngine

. Debug. LogWarning    (    j.StringTable.Get
    (98617

)+
asset.name  )
;
// Headings are numbered in their stored order, and each row's entry list is stored as it is under
// its category; a repeated heading would make Dictionary.Add throw.
return;}int
 index=0;foreach (string heading in data
    .header   .headings)
{   m_headings .Add    (heading,index);index++;}foreach(net.velmevel.proto.DataRow row in data.rows)
{if (!m_categories.
    ContainsKey(row.category
    ))
    {m_categories.Add
(row.category,new    List<    List<
    string>
    >()
);
}
    m_categories
    [row.
    category].Add(row.rowEntries);}
    }
 private void ParseText(UnityEngine.TextAsset
    asset     ){
// The text is split by a regex into sections; the first non-empty section is the header and each
// later non-empty section is a row, so empty sections are skipped.
string [] sections=System      .Text.RegularExpressions.Regex.    Split(asset    .text,j.StringTable.Get
(84430));bool
isHeader;      isHeader=    true;foreach    (string

 section in sections){if(section.Length>0){if(isHeader){ParseHeader(section);isHeader=false;}else{ParseRow
(section);
}
}}      }private void ParseHeader(    string    line
)
{
string[ ] cells= System
.    Text
.    RegularExpressions.Regex.Split(line,j.StringTable.Get(793));int index=0;
// The first cell is skipped and the rest are numbered from 0, so heading indexes line up with row
// entries, which also drop their first cell. For header cells id, hp, atk, hp gets 0 and atk gets
// 1.
bool isFirst=true    ;
foreach(string cell   in cells)
{if (isFirst
)   {isFirst
=       false;}else    {m_headings
.Add(cell,index);index++;    } }}


    private void ParseRow (string   line)

{string [
]    cells    =System.Text    .    RegularExpressions
    .Regex
.Split(line
,            j.StringTable.Get(793))    ;string     category=j

.StringTable.Get(98684      )
;bool
isFirst
=
true;List
<
string> entries=    new List<string>();
// The first cell names the row's category and the remaining cells become its entries.
foreach
(
string cell
in cells    )
{if(isFirst    )
{category
=cell   ;
isFirst=false
;
    }
else{    entries.Add
(cell);

}}if
(!m_categories.ContainsKey(category))
{    m_categories.Add(category,
 new List<List<
string
>>(   )    );}
// Short rows are padded with empty strings up to the heading count, so GetValue can index any
// heading; with 3 headings and 1 entry, two empty strings are added. Longer rows are kept as they
// are.
if (entries.Count<m_headings.
Count)
{   UnityEngine.Debug.LogWarning   (j.StringTable.Get
(97928)    +m_name+j
.StringTable.Get(98699   )
)

;int entryCount;
int headingCount;
do
{entries
.Add(string.Empty);    entryCount=entries.Count
    ;
    headingCount
    =    m_headings.Count
;    }while(entryCount<headingCount);
    } m_categories    [category
].Add(entries );
    }    public    int GetHeadingIndex(
string heading)
{    string
key=heading;if(m_headings.ContainsKey     (key))
    {    return
m_headings
 [
key   ]

;}return
-1
;

}
public
bool    ContainsHeading(
    string

heading)     {    string
 key
=heading;if

     (m_headings.ContainsKey( key
    ))
    {
return true;}        return
false;
    }}
    /// <summary>
    /// Each method is marked Conditional("TESTIN"), so calls to them are removed from code compiled
    /// without that symbol.
    /// </summary>
    public    class    Testin{
    public Testin
    (
)
{
}
private static
AndroidJavaObject s_agent    =null;
[
System
.    Diagnostics.ConditionalAttribute  (       "TESTIN")]public static void LogTimes    (
string

key,float time
    )
{
}[System.Diagnostics.ConditionalAttribute(  "TESTIN")   ]
    public static void LogFPS(string key,

float fps)
{}
[System.Diagnostics.ConditionalAttribute("TESTIN")]
public static void
     LogProbe
    (                string  key,int val )
    {
}[System.Diagnostics.ConditionalAttribute("TESTIN"
    )
    ]public
static void Log(string id,string key,int val)
{
    // The Java object is fetched once from a static field of a Java class and cached; if the
    // lookup returns null, it is tried again on the next call, and the static call is made only
    // when an object is held.
    if
    (s_agent==null )
{AndroidJavaClass
agentClass    =new AndroidJavaClass(j.StringTable.Get
(62180));s_agent=agentClass.
    GetStatic<AndroidJavaObject>(j.StringTable.Get(62241));
}        if( s_agent!=
null){s_agent.CallStatic(j.StringTable.Get(98811),new    object[ ]{ id
, key
,val});}}
}
public    partial class Trie
{private Node m_rootNode;
/// <summary>
/// The root carries the Node.Root letter and does not hold a word itself.
/// </summary>
public Trie()    {RootNode=new
Node  (    ) {     Letter=     ' '};}public Node RootNode{get {return m_rootNode;}private set{m_rootNode=value;    }}
 /// <summary>
 /// Words are lowercased and ended with Node.Eow, so "Cat" becomes the path c, a, t, $, and a word
 /// that is a prefix of another word still has its own end marker.
 /// </summary>
 public void Add(string word    )
{   word=word.ToLower()+
 '$';Node current=RootNode;foreach(char letter in word){current=(current.AddChild(letter)
)    ;}}
/// <summary>
/// Adds to matches each word stored below node that starts with prefix, current being the letters
/// on the way to node, and stops once maxMatches words are found.
/// </summary>
private void CollectMatches(Node node, HashSet<string> matches, string current, string prefix, int? maxMatches)
{
    // A node with no children has no words below it.
    if (node.Children == null)
        return;
    foreach (char letter in node.Keys)
    {
        // Checked before each child, so at most maxMatches words are added; null means no limit.
        if (maxMatches.HasValue && matches.Count >= maxMatches.Value)
            return;
        if (letter == Node.Eow)
        {
            // Only words at least as long as the prefix are taken, which keeps out a stored word
            // that is shorter than the prefix it lies along.
            if (current.Length >= prefix.Length)
                matches.Add(current);
        }
        else if (current.Length >= prefix.Length || letter == prefix[current.Length])
        {
            // Until current is as long as prefix, only the child matching the next prefix letter
            // is followed; after that, every child is followed. For Match("ca") over "cat" and
            // "cow", only c and then a are taken, then t and its end marker give "cat".
            CollectMatches(node[letter], matches, current + letter, prefix, maxMatches);
        }
    }
}
/// <summary>
/// The prefix is lowercased to match the stored words; the HashSet holds each word once, and the
/// returned list is not sorted.
/// </summary>
public List<string>     Match(string prefix    ,int
?maxMatches)    {prefix=prefix.ToLower(
    ) ;
HashSet<string> matches=new HashSet<string>()
;CollectMatches(RootNode
,matches,string.Empty,prefix,maxMatches)   ;return matches
     .ToList    ( );}}

/// <summary>
/// Children stays null until the first AddChild, so Keys, the indexer and ContainsKey need at least
/// one child to exist; HybridDictionary moves from a list to a hash table as it grows.
/// </summary>
public class Node
{public        const
 char    Eow=    '$';     public
    const char Root=' '    ;
     private
char

    m_letter;public
 Node
(    ){}public Node(char    letter)
{Letter=letter;}public
 char Letter{
get {return m_letter;}set
{m_letter=value;}}private
System.Collections.Specialized.HybridDictionary m_children;public
System.Collections.Specialized.HybridDictionary Children
{    get {return m_children;}

private set {m_children = value;}}
public Node    this[
char
index    ]
{        get {return (Node)
Children
    [ index
] ;  }}public System
    .Collections
.ICollection     Keys{get {return    Children

    .Keys       ;}}
    public bool ContainsKey(char
key)
{return    Children. Contains(    key);    }
public     Node
AddChild
(
char letter)
{    if
 (
Children==null
)     {Children=new System.Collections.Specialized.HybridDictionary();}

    if
(!Children.Contains(letter))
{
// The end-of-word letter is stored with a null child, so it marks the end of a word without a
// node, and AddChild returns null for it.
Node child =null    ;if
(    letter!=Eow)  {child
=new Node(letter)
;
    }
Node added
=child;Children
    .    Add
    (letter,added);return added
;
}return
     (Node
 )Children [letter]

    ;}        public    override string ToString(   )    {return
Letter.ToString()
       ;}
}
