namespace alrimex.office
{
    /// <summary>
    /// No explicit values: bradelin is 0 and bsvc is 11, so reordering renumbers them.
    /// </summary>
    public enum headerType
    {
        bradelin   ,    
        bedalo  ,     
        wncall  ,     
        cacall  ,     
        rcab    ,     
        bestcall,
        bab114  ,
        burego  ,
        baedalmon,
        dalse    ,
        lemon    ,
        bsvc
    }
}
