/*
 * Defines integer-backed codes in two namespaces. The client namespace holds codes for how a
 * client connection closed, what kind of error it hit, and why a send, receive, connect or lookup
 * failed. The shared namespace holds codes for order and change states, entity and office kinds,
 * office load levels, card reader kinds, distance methods and message directions. Every member has
 * an explicit value, so reordering members does not change any member's number.
 */
namespace alrimex.cli
{
    public enum cliCloseType
    {
        none = 0,
        serverClosed = 1,
    }

    public enum cliErr
    {
        socketErr = 0,
        serverClose = 1,
    }

    /// <summary>
    /// The zero value is none rather than success, so a default or unset cliFailType never reads as
    /// a successful outcome.
    /// </summary>
    public enum cliFailType
    {
        none = 0,
        success = 1,
        sendingException = 2,
        sendedException = 3,
        socketNotInited = 4,
        socketException = 5,
        recvFail = 6,
        connectFail = 7,
        dnsFail = 8,
    }
}

namespace alrimex.com
{
    public enum askType
    {
        none = 0,
        assign = 1,
        gschg = 2,
    }

    public enum cashState
    {
        none = 0,
        fromStoreToGs = 1,
        fromGsToStore = 2,
    }

    public enum cdReaderType
    {
        none = 0,
        payjet = 1,
        swipe = 2,
        payapp = 3,
        hpay = 4,
        mix = 5,
    }

    /// <summary>
    /// The numbers follow the declaration order rather than delay size: delayMore20 is 16 but
    /// delayMore25 is 24 and delayMore30 is 25, after cancelDone at 23.
    /// </summary>
    public enum changeState
    {
        none = 0,
        cancelAssign = 1,
        normalDone = 2,
        cardDone = 3,
        cancel = 4,
        cancelLocal = 5,
        cancelStore = 6,
        reAssign = 7,
        cancelOrder = 8,
        gsDelay1 = 9,
        gsDelay2 = 10,
        gsPickupDelayClear = 11,
        gsPickupDelay0 = 12,
        delayMore5 = 13,
        delayMore10 = 14,
        delayMore15 = 15,
        delayMore20 = 16,
        storeDelay1 = 17,
        storeDelay2 = 18,
        deliveryDelay1 = 19,
        deliveryDelay2 = 20,
        cardOff = 21,
        cardOn = 22,
        cancelDone = 23,
        delayMore25 = 24,
        delayMore30 = 25,
    }

    public enum crCfgType
    {
        none = 0,
        penalty = 1,
        allNoFling = 2,
        allFling = 3,
    }

    public enum crMsgType
    {
        none = 0,
        cr2st = 1,
        st2cr = 2,
        cr2cr = 3,
        cr2mngr = 4,
        mngr2cr = 5,
    }

    public enum entType
    {
        none = 0,
        gs = 1,
        agentx = 2,
        local = 3,
        branch = 4,
        store = 5,
        main = 6,
        commander = 7,
        callMan = 8,
    }

    public enum gsStateType
    {
        none = 0,
        login = 1,
        logout = 2,
    }

    /// <summary>
    /// line is 0, so a default howCalcDist means straight-line distance.
    /// </summary>
    public enum howCalcDist
    {
        line = 0,
        navi = 1,
        walk = 2,
    }

    public enum ifmCmd
    {
        none = 0,
        callDisable = 1,
        callEnable = 2,
    }

    public enum ifmMsgType
    {
        none = 0,
        unEarn = 1,
    }

    public enum officeState
    {
        none = 0,
        smooth = 1,
        delay = 2,
        overflow = 3,
    }

    public enum officeType
    {
        none = 0,
        agent = 1,
        local = 2,
        branch = 3,
        commander = 4,
        main = 5,
    }

    /// <summary>
    /// Here none is 3 and normal is 0, so a default or unset ordRegType reads as normal, not none.
    /// </summary>
    public enum ordRegType
    {
        normal = 0,
        ars = 1,
        phone = 2,
        none = 3,
    }

    /// <summary>
    /// The cancel outcomes of an order are kept as separate values (5 to 8) rather than one cancel
    /// state plus a reason.
    /// </summary>
    public enum ordState
    {
        none = 0,
        register = 1,
        delivery = 2,
        complete = 3,
        card = 4,
        cancel = 5,
        cancelLocal = 6,
        cancelStore = 7,
        assignCancel = 8,
    }
}
