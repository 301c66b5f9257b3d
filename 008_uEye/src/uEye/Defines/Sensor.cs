namespace uEye.Defines
{
    /// <summary>
    /// Even values are mostly mono and odd values colour models, but the numbering jumps between
    /// ranges, so no model can be computed from a value.
    /// </summary>
    public enum Sensor : int
    {
        UI141X_M =		(1),    //!< UI-141x-M, SO-132712-JBV31F
        UI141X_C =		(2),    //!< UI-141x-C, SO-132512-JBV31F
        UI144X_M =		(3),    //!< UI-144x-M, SO-027312-SAIRFB
        UI144X_C =		(4),    //!< UI-144x-C, SO-027212-SAIRFB
        UI145X_C =		(8),    //!< UI-145x-C, SO-132114-BAAP01
        UI146X_C =		(10),   //!< UI-146x-C, SO-148012-BACF01
        UI148X_M =		(11),   //!< UI-148x-M, SO-208313-NIQ131
        UI148X_C =		(12),   //!< UI-148x-C, SO-203112-NIQ131
        UI149X_M =		(62),   //!< UI-149x-M
        UI149X_C =		(63),   //!< UI-149x-C

        /// <summary>
        /// Blank-line groups do not follow numeric order; for example this group runs 16 to 65
        /// while the next group starts at 74.
        /// </summary>
        UI121X_M =		(16),   //!< UI-121x-M
        UI121X_C =		(17),   //!< UI-121x-C
        UI122X_M =		(18),   //!< UI-122x-M
        UI122X_C =		(19),   //!< UI-122x-C
        UI164X_C =		(21),   //!< UI-164x-C
        UI155X_C =		(23),   //!< UI-155x-C
        UI1225_M =		(34),   //!< UI-1225-M
        UI1225_C =		(35),   //!< UI-1225-C
        UI1645_C =		(37),   //!< UI-1645-C
        UI1555_C =		(39),   //!< UI-1555-C
        UI1545_M =		(40),   //!< UI-1545-M   
        UI1545_C =		(41),   //!< UI-1545-C   
        UI1455_C =		(43),   //!< UI-1455-C   
        UI1465_C =		(45),   //!< UI-1465-C   
        UI1485_M =		(46),   //!< UI-1485-M
        UI1485_C =		(47),   //!< UI-1485-C   
        UI1495_M =		(64),   //!< UI-1495-M
        UI1495_C =		(65),   //!< UI-1495-C

        UI112X_M =		(74),   //!< UI-112x-M
        UI112X_C =		(75),   //!< UI-112x-C
        UI1008_M =		(76),   //!< UI-1008-M
        UI1008_C =		(77),   //!< UI-1008-C
        UI1240_M =		(80),   //!< UI-1240-M
        UI1240_C =		(81),   //!< UI-1240-C

        UI154X_M =		(48),   //!< UI-154x-M   
        UI154X_C =		(49),   //!< UI-154x-C   
        UI1543_M =		(50),   //!< UI-1543-M
        UI1543_C =		(51),   //!< UI-1543-C   
        UI1453_C =		(53),   //!< UI-1453-C   
        UI1463_C =		(55),   //!< UI-1463-C   
        UI1483_M =		(56),   //!< UI-1483-M
        UI1483_C =		(57),   //!< UI-1483-C
        UI1493_M =		(78),   //!< UI-1493-M
        UI1493_C =		(79),   //!< UI-1493-C   
        UI1544_C =		(59),   //!< UI-1544-C   
        /// <summary>
        /// WO and WN suffixes mark sensor variants with their own codes, separate from the base
        /// model.
        /// </summary>
        UI1543_M_WO =	(60),   //!< UI-1543-M, without optical filter on sensor
        UI1543_C_WO =	(61),   //!< UI-1543-C, without optical filter on sensor
        UI1463_M_WO=	(68),	//!< UI-1463-M, without optical filter on sensor
        UI1463_C_WO=	(69),	//!< UI-1463-C, without optical filter on sensor
        UI1553_C_WN =	(71),	//!< UI-1553-C, sensor version without coverglass
        UI1483_M_WO =	(72),  //!< UI-1483-M, without optical filter on sensor
        UI1483_C_WO =	(73),  //!< UI-1483-C, without optical filter on sensor

        /// <summary>
        /// The codes from 128 upward form a separate series of sensor models.
        /// </summary>
        UI223X_M =		(128),  //!< UI-223x-M
        UI223X_C =		(129),  //!< UI-223x-C
        UI241X_M =		(130),  //!< UI-241x-M
        UI241X_C =		(131),  //!< UI-241x-C
        UI234X_M =		(132),  //!< UI-234x-M
        UI234X_C =		(133),  //!< UI-234x-C
        UI233X_M =		(134),  //!< UI-233x-M
        UI233X_C =		(135),  //!< UI-233x-C
        UI221X_M =		(136),  //!< UI-221x-M
        UI221X_C =		(137),  //!< UI-221x-C
        UI231X_M =		(144),  //!< UI-231x-M
        UI231X_C =		(145),  //!< UI-231x-C, combination of sensor model:ICX618 and cfa:PHOTAR11x14RGBTpattern18x18
        UI222X_M =		(146),  //!< UI-222x-M
        UI222X_C =		(147),  //!< UI-222x-C
        UI224X_M =		(150),  //!< UI-224x-M
        UI224X_C =		(151),  //!< UI-224x-C
        UI225X_M =		(152),  //!< UI-225x-M
        UI225X_C =		(153),  //!< UI-225x-C
        UI214X_M =		(154),  //!< UI-214x-M
        UI214X_C =		(155),  //!< UI-214x-C
        UI228X_M =		(156),  //!< UI-228x-M
        UI228X_C =		(157)   //!< UI-228x-C
    }
}
