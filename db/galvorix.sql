-- PROJETO: schema of database galvorix (local church) for MariaDB 10.11.
-- Loaded by db/setup.sh into an already selected database: mysql galvorix < db/galvorix.sql
SET NAMES utf8mb4;
SET default_storage_engine = InnoDB;

-- Tables (columns as declared by the *Item classes; keys from the DataProviders' indexes)
CREATE TABLE `igreja` (
  `id` INT NOT NULL AUTO_INCREMENT, `codigo` VARCHAR(255), `nome` TEXT, `foneSecretaria` VARCHAR(255),
  `contatoWhatsApp` VARCHAR(255), `foneFinanceiro` VARCHAR(255), `corPrimaria` TEXT, `corSecundaria` TEXT,
  `img01` VARCHAR(255), `img02` VARCHAR(255), `img03` VARCHAR(255), `faceBook` TEXT, `youTube` TEXT,
  `instagram` TEXT, `googloMap` TEXT, `cnpj` VARCHAR(255), `CriadoEm` DATETIME, `CriadoPor` VARCHAR(255),
  `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255), `website` VARCHAR(255),
  `pastor_presidente` VARCHAR(255), `tesoureiro` VARCHAR(255), `jurisdicao` VARCHAR(255),
  `contaibilidadeBRADATOR` TINYINT(1), PRIMARY KEY (`id`)
) ENGINE=InnoDB;

CREATE TABLE `distrito` (
  `Distrito` INT NOT NULL, `Distrito_Nome` VARCHAR(255), `Endereco` VARCHAR(255), `Status` TINYINT(1),
  `idNucleo` BIGINT, `CriadoEm` DATETIME, `CriadoPor` VARCHAR(255), `AtualizadoEm` DATETIME,
  `AtualizadoPor` VARCHAR(255), PRIMARY KEY (`Distrito`)
) ENGINE=InnoDB;

CREATE TABLE `cordenacao` (
  `Coordenacao` INT NOT NULL, `Coordenacao_Nome` VARCHAR(255), `Distrito` INT NOT NULL, `CriadoEm` DATETIME,
  `CriadoPor` VARCHAR(255), `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255), `Status` TINYINT(1),
  PRIMARY KEY (`Coordenacao`, `Distrito`)
) ENGINE=InnoDB;

CREATE TABLE `supervisao` (
  `Supervisao` INT NOT NULL, `Supervisao_Nome` VARCHAR(255), `CriadoEm` DATETIME, `CriadoPor` VARCHAR(255),
  `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255), `Coordenacao` INT NOT NULL, `Distrito` INT NOT NULL,
  `Status` TINYINT(1), PRIMARY KEY (`Supervisao`, `Coordenacao`, `Distrito`)
) ENGINE=InnoDB;

CREATE TABLE `celulas` (
  `Celula` INT NOT NULL, `Nome` VARCHAR(255), `Supervisao` INT NOT NULL, `Anfitriao` VARCHAR(255),
  `CriadoEm` DATETIME, `CriandoPor` VARCHAR(255), `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255),
  `Distrito` INT NOT NULL, `Coordenacao` INT NOT NULL,
  PRIMARY KEY (`Celula`, `Supervisao`, `Distrito`, `Coordenacao`)
) ENGINE=InnoDB;

CREATE TABLE `funcao` (
  `id` INT NOT NULL AUTO_INCREMENT, `Funcao` VARCHAR(255), PRIMARY KEY (`id`)
) ENGINE=InnoDB;

CREATE TABLE `Nucleos` (
  `idNucleo` BIGINT NOT NULL, `nomeNucleo` VARCHAR(255), `Endereco` VARCHAR(255), `Status` TINYINT(1),
  PRIMARY KEY (`idNucleo`)
) ENGINE=InnoDB;

CREATE TABLE `membros` (
  `id` INT, `Igreja` VARCHAR(255), `Nome` VARCHAR(255), `foto` VARCHAR(255), `Celula` INT, `Distrito` INT,
  `Coordenacao` INT, `Supervisao` INT, `Discipulador` VARCHAR(255), `RolMembro` INT NOT NULL AUTO_INCREMENT,
  `TelCelular` VARCHAR(255), `TelFixo` VARCHAR(255), `Email` VARCHAR(255), `Sexo` VARCHAR(255),
  `EstadoCivil` VARCHAR(255), `Nascimento` DATETIME, `Naturalidade` VARCHAR(255), `Situacao` VARCHAR(255),
  `MOTIVO` VARCHAR(255), `Conversao` DATETIME, `Batismo` DATETIME, `CEP` VARCHAR(255),
  `Logradouro` VARCHAR(255), `Bairro` VARCHAR(255), `Numero` INT, `Complemento` VARCHAR(255),
  `Localidade` VARCHAR(255), `UF` VARCHAR(255), `CPF` VARCHAR(255), `RG` VARCHAR(255),
  `FormacaoAcademica` VARCHAR(255), `Profissao` VARCHAR(255), `Pai` VARCHAR(255), `Mae` VARCHAR(255),
  `CriadoEm` DATETIME, `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255), `CriadoPor` VARCHAR(255),
  `idFuncao` BIGINT, `Funcao` VARCHAR(255), `GrauMinisterial` VARCHAR(255), `idNucleo` BIGINT,
  `nomeNucleo` VARCHAR(255), `senha` VARCHAR(255), `conjuge` VARCHAR(255), `DtApresentacaoCrianca` DATETIME,
  `ObsMembro` TEXT, `CC_ID` BIGINT, PRIMARY KEY (`RolMembro`)
) ENGINE=InnoDB;

CREATE TABLE `lideranca` (
  `Funcao` VARCHAR(255) NOT NULL, `Nome` VARCHAR(255), `Nascimento` DATETIME, `RolMembro` INT NOT NULL,
  `Email` VARCHAR(255), `Celula` INT NOT NULL, `CriadoEm` DATETIME, `CriadoPor` VARCHAR(255),
  `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255), `Sexo` VARCHAR(255), `Distrito` INT NOT NULL,
  `Coordenacao` INT NOT NULL, `Supervisao` INT NOT NULL, `id` INT NOT NULL AUTO_INCREMENT, `foto` VARCHAR(255),
  `Igreja` VARCHAR(255), `Nucleo` BIGINT, `idTurma` BIGINT,
  PRIMARY KEY (`Funcao`, `RolMembro`, `Celula`, `Distrito`, `Coordenacao`, `Supervisao`),
  UNIQUE KEY `NK_lideranca1` (`id`)
) ENGINE=InnoDB;

CREATE TABLE `eventos` (
  `id` INT NOT NULL AUTO_INCREMENT, `Data` DATETIME, `Horario` VARCHAR(255), `Evento` TEXT, `Local` TEXT,
  `Distrito` INT, `Mes` INT, `Ano` INT, `Objetivo` TEXT, `Publico` VARCHAR(255), `Numero` INT,
  `Funcao` VARCHAR(255), PRIMARY KEY (`id`)
) ENGINE=InnoDB;

CREATE TABLE `eventosGeral` (
  `id` INT NOT NULL AUTO_INCREMENT, `Evento` TEXT, `Distrito` INT, `DataIni` DATETIME, `DataFim` DATETIME,
  `LogoEvento` VARCHAR(255), `nomeEvento` VARCHAR(255), `inscricao` TINYINT(1), `DataEvento` DATETIME,
  `codIgreja` VARCHAR(255), PRIMARY KEY (`id`)
) ENGINE=InnoDB;

CREATE TABLE `inscritosEventosGeral` (
  `id` INT NOT NULL AUTO_INCREMENT, `idEvento` INT NOT NULL, `Evento` TEXT, `Identificador` VARCHAR(255),
  `Nome` VARCHAR(255), `Nascimento` DATETIME, `Contato` VARCHAR(255), `Email` VARCHAR(255),
  `Igreja` VARCHAR(255), `Status` VARCHAR(255), `RolMembro` INT NOT NULL DEFAULT 0, `CreatedAt` DATETIME,
  `Distrito` INT, `participante` VARCHAR(255), `Documento` VARCHAR(255) NOT NULL DEFAULT '',
  `valor_pago` DECIMAL(18,2), `forma_pagamento` VARCHAR(255), `data_pagamento` DATETIME,
  PRIMARY KEY (`idEvento`, `RolMembro`, `Documento`), UNIQUE KEY `NK_inscritosEventosGeralIdUnico` (`id`)
) ENGINE=InnoDB;

CREATE TABLE `cursos` (
  `codigoCurso` BIGINT NOT NULL, `Curso` VARCHAR(255), `imagemCurso` VARCHAR(255), `PreRequisito` TINYINT(1),
  `Requisito` BIGINT, `inscricao` TINYINT(1), `codIgreja` VARCHAR(255), PRIMARY KEY (`codigoCurso`)
) ENGINE=InnoDB;

CREATE TABLE `turma` (
  `idTurma` BIGINT NOT NULL AUTO_INCREMENT, `codigoCurso` BIGINT, `Curso` VARCHAR(255), `DataCurso` DATETIME,
  `imagemCurso` VARCHAR(255), `PreRequisito` TINYINT(1), `Requisito` BIGINT, `inicioDivulgacao` DATETIME,
  `fimDivulgacao` DATETIME, `valor` DECIMAL(18,2), `Distrito` INT, `Professor` VARCHAR(255),
  `Email` VARCHAR(255), `RolMembro` INT, `Status` VARCHAR(255), PRIMARY KEY (`idTurma`)
) ENGINE=InnoDB;

CREATE TABLE `inscritosCursos` (
  `id` INT NOT NULL AUTO_INCREMENT, `idTurma` BIGINT, `codigoCurso` BIGINT NOT NULL, `Curso` VARCHAR(255),
  `DataCurso` DATETIME, `Documento` VARCHAR(255) NOT NULL DEFAULT '', `RolMembro` INT NOT NULL DEFAULT 0,
  `Nome` VARCHAR(255), `Nascimento` DATETIME, `Contato` VARCHAR(255), `Email` VARCHAR(255),
  `Igreja` VARCHAR(255), `Status` VARCHAR(255), `Nota` VARCHAR(255), `Frequencia` VARCHAR(255),
  `Situacao` VARCHAR(255), `CreatedAt` DATETIME, `CriadoPor` VARCHAR(255), `valor_pago` DECIMAL(18,2),
  `data_pagamento` DATETIME, `forma_pagamento` VARCHAR(255), `participante` VARCHAR(255),
  PRIMARY KEY (`codigoCurso`, `Documento`, `RolMembro`), UNIQUE KEY `NK_inscritosCursos1` (`id`)
) ENGINE=InnoDB;

CREATE TABLE `cursosConcluidos` (
  `codigoCurso` BIGINT, `Curso` VARCHAR(255), `RolMembro` INT, `Nome` VARCHAR(255), `Data` DATETIME,
  `id` INT NOT NULL AUTO_INCREMENT, `idTurma` BIGINT, `Frequencia` BIGINT, `Nota` BIGINT, `Status` VARCHAR(255),
  PRIMARY KEY (`id`)
) ENGINE=InnoDB;

CREATE TABLE `avisos` (
  `Data` DATETIME, `avisos` VARCHAR(255), `conteudo` TEXT, `Distrito` INT,
  `codAviso` BIGINT NOT NULL AUTO_INCREMENT, PRIMARY KEY (`codAviso`)
) ENGINE=InnoDB;

CREATE TABLE `boletim` (
  `id` INT NOT NULL AUTO_INCREMENT, `Data` DATETIME, `semana` INT, `titulo` TEXT, `introducao` TEXT,
  `ponto1` VARCHAR(255), `conteudo1` VARCHAR(255), `ponto2` VARCHAR(255), `conteudo2` VARCHAR(255),
  `ponto3` VARCHAR(255), `conteudo3` VARCHAR(255), `ponto4` VARCHAR(255), `conteudo4` VARCHAR(255),
  `ponto5` VARCHAR(255), `conteudo5` VARCHAR(255), `ponto6` VARCHAR(255), `conteudo6` VARCHAR(255),
  `ponto7` VARCHAR(255), `conteudo7` VARCHAR(255), `ponto8` VARCHAR(255), `conteudo8` VARCHAR(255),
  `ponto9` VARCHAR(255), `conteudo9` VARCHAR(255), `ponto10` VARCHAR(255), `conteudo10` VARCHAR(255),
  `conclusao` VARCHAR(255), `Autor` VARCHAR(255), PRIMARY KEY (`id`)
) ENGINE=InnoDB;

CREATE TABLE `mensagem` (
  `Data` DATETIME NOT NULL, `titulo` VARCHAR(255), `Mensagem` TEXT, `Autor` VARCHAR(255),
  `Distrito` INT NOT NULL, PRIMARY KEY (`Data`, `Distrito`)
) ENGINE=InnoDB;

CREATE TABLE `TB_CENTRO_CUSTO` (
  `CC_ID` BIGINT NOT NULL AUTO_INCREMENT, `CC_NOME` VARCHAR(255), `Status` TINYINT(1), PRIMARY KEY (`CC_ID`)
) ENGINE=InnoDB;

CREATE TABLE `TB_CONTA` (
  `CT_ID` BIGINT NOT NULL AUTO_INCREMENT, `CT_NOME` VARCHAR(255), `CC_ID` BIGINT, `Status` TINYINT(1),
  PRIMARY KEY (`CT_ID`)
) ENGINE=InnoDB;

CREATE TABLE `TB_CORRENTISTA` (
  `COR_ID` BIGINT NOT NULL AUTO_INCREMENT, `COR_NOME` VARCHAR(255), `COR_TIPO_DOC` VARCHAR(255),
  `COR_NUM_DOC` VARCHAR(255), `COR_NASCIMENTO` DATETIME, `COR_ENDERECO` VARCHAR(255), `COR_BAIRRO` VARCHAR(255),
  `COR_CIDADE` VARCHAR(255), `COR_EMAIL` VARCHAR(255), `COR_TIPO` VARCHAR(255), `COR_TELEFONE` VARCHAR(255),
  `CC_ID` BIGINT, PRIMARY KEY (`COR_ID`)
) ENGINE=InnoDB;

-- Categories and their groups are the state body's: one set, bradaTor's rows, read and written here through these views
-- (db/setup.sh loads bradaTor first).
CREATE VIEW `TB_GRUPO_CATEGORIA` AS SELECT `GC_ID`, `GC_NOME` FROM `bradaTor`.`TB_GRUPO_CATEGORIA`;

CREATE VIEW `TB_CATEGORIA` AS SELECT `CAT_ID`, `CAT_NOME`, `GC_ID`, `plano_conta` FROM `bradaTor`.`TB_CATEGORIA`;

CREATE TABLE `TB_PLANO_CONTA` (
  `codigo` VARCHAR(255) NOT NULL, `Descricao` VARCHAR(255), `Reduz` VARCHAR(255), `analitica` TINYINT(1),
  `patrimonio` TINYINT(1), `natureza` VARCHAR(255), PRIMARY KEY (`codigo`)
) ENGINE=InnoDB;

CREATE TABLE `TB_LANCAMENTO` (
  `LANC_ID` BIGINT NOT NULL AUTO_INCREMENT, `LANC_DESCRICAO` VARCHAR(255), `LANC_DATA` DATETIME,
  `LANC_TIPO` VARCHAR(255), `LANC_VALOR` DECIMAL(18,2), `LANC_PAGO` TINYINT(1),
  `LANC_DATA_HORA_INCLUSAO` DATETIME, `COR_ID` BIGINT, `CAT_ID` BIGINT, `CT_ID` BIGINT, `CC_ID` BIGINT,
  `nota_recibo` VARCHAR(255), `id_membro` BIGINT, `tipo_ofertante` TINYINT(1), `plano_conta` VARCHAR(255),
  `forma_pagamento` VARCHAR(255), `CAT_NOME` VARCHAR(255), `mesReferencia` BIGINT, `anoReferencia` BIGINT,
  `GC_ID` BIGINT, `CriadoPor` VARCHAR(255), `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255),
  `anexo2` VARCHAR(255), `anexo3` VARCHAR(255), `idLancamentoMissao` BIGINT, `mesRecebido` BIGINT,
  `DataRecebido` DATETIME, `codIgreja` VARCHAR(255), PRIMARY KEY (`LANC_ID`)
) ENGINE=InnoDB;

CREATE TABLE `TB_TRANSFERENCIA` (
  `TF_ID` BIGINT NOT NULL AUTO_INCREMENT, `TF_DESCRICAO` VARCHAR(255), `TF_DATA` DATETIME,
  `TF_CT_ORIGEM` BIGINT, `TF_CT_DESTINO` BIGINT, `TF_VALOR` DECIMAL(18,2), `TF_DATA_HORA_INCLUSAO` DATETIME,
  `CAT_ID` BIGINT, `mesReferencia` BIGINT, `anoReferencia` BIGINT, `CriadoPor` VARCHAR(255),
  `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255), `GC_ID` BIGINT, `TF_CC_ORIGEM` BIGINT,
  `TF_CC_DESTINO` BIGINT, PRIMARY KEY (`TF_ID`)
) ENGINE=InnoDB;

CREATE TABLE `TB_PARAMETRO` (
  `PAR_CAT_TRANSF` BIGINT, `CC_SAIDA_CONTRIBUICAOMM` BIGINT NOT NULL, `PAR_CENTROCUSTO` BIGINT,
  `PERC_REPASSE_AM` DECIMAL(9,4), `PERC_REPASSE_NACIONAL` DECIMAL(9,4), `CAT_MISSOES_AM` BIGINT,
  `CAT_MISSOES_NACIONAL` BIGINT, PRIMARY KEY (`CC_SAIDA_CONTRIBUICAOMM`)
) ENGINE=InnoDB;

CREATE TABLE `TB_PARAM_OFERTA_MISSAO` (
  `IDFERTAMISSAO` BIGINT NOT NULL AUTO_INCREMENT, `OFERTA_DESTINO` VARCHAR(255), `PERC_DESTINO` DECIMAL(9,4),
  `CAT_ID` BIGINT, `CAT_NOME` VARCHAR(255), `GC_ID` BIGINT, PRIMARY KEY (`IDFERTAMISSAO`)
) ENGINE=InnoDB;

CREATE TABLE `TB_SALDO_INICAL` (
  `ano` INT NOT NULL, `valor` DECIMAL(18,2), `Mes` INT NOT NULL, PRIMARY KEY (`ano`, `Mes`)
) ENGINE=InnoDB;

CREATE TABLE `TB_MES_REFERENCIA` (
  `mesReferencia` BIGINT NOT NULL, `anoReferencia` BIGINT NOT NULL, `CriadoEm` DATETIME,
  `CriadoPor` VARCHAR(255), PRIMARY KEY (`mesReferencia`, `anoReferencia`)
) ENGINE=InnoDB;

CREATE TABLE `TB_MESES_USADOS` (
  `mesReferencia` BIGINT NOT NULL, `anoReferencia` BIGINT NOT NULL, `mesAtivo` TINYINT(1),
  PRIMARY KEY (`mesReferencia`, `anoReferencia`)
) ENGINE=InnoDB;

CREATE TABLE `TB_MESES_FECHAMENTO_IGREJA` (
  `codigoIgreja` VARCHAR(255) NOT NULL, `Igreja` VARCHAR(255), `mesReferencia` BIGINT NOT NULL,
  `anoReferencia` BIGINT NOT NULL, `EntregueIgreja` TINYINT(1), `recebidoBRADATOR` TINYINT(1),
  `dataEntregue` DATETIME, `dataRecebido` DATETIME, `anexoRelatorio` VARCHAR(255), `anexoOfx` VARCHAR(255),
  `VALORARECEBER` DECIMAL(18,2), `VALORECEBIDO` DECIMAL(18,2),
  PRIMARY KEY (`codigoIgreja`, `mesReferencia`, `anoReferencia`)
) ENGINE=InnoDB;

CREATE TABLE `TB_REL_FECHAMENTO` (
  `CAT_ID` BIGINT NOT NULL, `CAT_NOME` VARCHAR(255), `GC_ID` BIGINT NOT NULL, `GC_NOME` VARCHAR(255),
  `mesReferencia` BIGINT NOT NULL, `anoReferencia` BIGINT NOT NULL, `codigoIgreja` VARCHAR(255) NOT NULL,
  `VALORARECEBER` DECIMAL(18,2), `VALORECEBIDO` DECIMAL(18,2), `idPAGAMENTO` VARCHAR(255),
  `DataRecebido` DATETIME, `JASONPAGAMENTO` TEXT,
  PRIMARY KEY (`CAT_ID`, `GC_ID`, `mesReferencia`, `anoReferencia`, `codigoIgreja`)
) ENGINE=InnoDB;

-- Membership (GMembershipProvider)
CREATE TABLE `TB_LOGIN_USER` (
  `LOGIN_USER_LOGIN` VARCHAR(255) NOT NULL, `LOGIN_USER_PASSWORD` VARCHAR(255) COLLATE utf8mb4_bin,
  `LOGIN_USER_NAME` VARCHAR(255), `LOGIN_GROUP_NAME` VARCHAR(255) COLLATE utf8mb4_bin, `LOGIN_USER_OBS` TEXT,
  PRIMARY KEY (`LOGIN_USER_LOGIN`)
) ENGINE=InnoDB;

CREATE TABLE `LOGIN_GROUP` (
  `LOGIN_GROUP_NAME` VARCHAR(255) COLLATE utf8mb4_bin NOT NULL, `LOGIN_GROUP_IS_ADMIN` TINYINT(1),
  PRIMARY KEY (`LOGIN_GROUP_NAME`)
) ENGINE=InnoDB;

CREATE TABLE `LOGIN_RULE` (
  `LOGIN_RULE_PROJECT` VARCHAR(255) NOT NULL, `LOGIN_GROUP_NAME` VARCHAR(255) COLLATE utf8mb4_bin NOT NULL,
  `LOGIN_RULE_OBJECT` VARCHAR(255) NOT NULL, `LOGIN_RULE_PERMISSIONS` VARCHAR(255),
  PRIMARY KEY (`LOGIN_RULE_PROJECT`, `LOGIN_GROUP_NAME`, `LOGIN_RULE_OBJECT`)
) ENGINE=InnoDB;

-- Amount in words (Portuguese, reais), used by CONS_LANCAMENTO_COMPLETOS.VALOR_EXTENSO
DELIMITER //
CREATE FUNCTION `fn_extenso_999`(n INT) RETURNS VARCHAR(255) DETERMINISTIC NO SQL
BEGIN
  DECLARE r INT DEFAULT n MOD 100;
  DECLARE s VARCHAR(255) DEFAULT '';
  IF n = 100 THEN RETURN 'cem'; END IF;
  IF n >= 100 THEN
    SET s = ELT(n DIV 100, 'cento', 'duzentos', 'trezentos', 'quatrocentos', 'quinhentos', 'seiscentos',
                'setecentos', 'oitocentos', 'novecentos');
  END IF;
  IF r > 0 THEN
    IF s <> '' THEN SET s = CONCAT(s, ' e '); END IF;
    IF r < 20 THEN
      SET s = CONCAT(s, ELT(r, 'um', 'dois', 'três', 'quatro', 'cinco', 'seis', 'sete', 'oito', 'nove', 'dez', 'onze',
                 'doze', 'treze', 'quatorze', 'quinze', 'dezesseis', 'dezessete', 'dezoito', 'dezenove'));
    ELSE
      SET s = CONCAT(s, ELT(r DIV 10 - 1, 'vinte', 'trinta', 'quarenta', 'cinquenta', 'sessenta', 'setenta',
                 'oitenta', 'noventa'),
                 IF(r MOD 10 > 0, CONCAT(' e ', ELT(r MOD 10, 'um', 'dois', 'três', 'quatro', 'cinco', 'seis',
                 'sete', 'oito', 'nove')), ''));
    END IF;
  END IF;
  RETURN s;
END//
CREATE FUNCTION `fn_valor_extenso`(v DECIMAL(18,2)) RETURNS VARCHAR(255) DETERMINISTIC NO SQL
BEGIN
  DECLARE i BIGINT;
  DECLARE c INT;
  DECLARE g INT;
  DECLARE k INT DEFAULT 4;
  DECLARE s VARCHAR(255) DEFAULT '';
  DECLARE p VARCHAR(255);
  IF v IS NULL THEN RETURN NULL; END IF;
  SET v = ABS(v), i = FLOOR(v), c = ROUND((v - FLOOR(v)) * 100);
  IF i >= 1000000000000 THEN RETURN NULL; END IF;
  WHILE k > 0 DO
    SET g = (i DIV POW(1000, k - 1)) MOD 1000;
    IF g > 0 THEN
      SET p = CASE k WHEN 4 THEN CONCAT(fn_extenso_999(g), IF(g = 1, ' bilhão', ' bilhões'))
                     WHEN 3 THEN CONCAT(fn_extenso_999(g), IF(g = 1, ' milhão', ' milhões'))
                     WHEN 2 THEN IF(g = 1, 'mil', CONCAT(fn_extenso_999(g), ' mil'))
                     ELSE fn_extenso_999(g) END;
      SET s = IF(s = '', p, CONCAT(s, IF(g < 100 OR g MOD 100 = 0, ' e ', ' '), p));
    END IF;
    SET k = k - 1;
  END WHILE;
  IF i > 0 THEN
    SET s = CONCAT(s, IF(i = 1, ' real', IF(i MOD 1000000 = 0, ' de reais', ' reais')));
  END IF;
  IF c > 0 THEN
    SET s = CONCAT(s, IF(i > 0, ' e ', ''), fn_extenso_999(c), IF(c = 1, ' centavo', ' centavos'));
  END IF;
  RETURN IF(s = '', 'zero reais', s);
END//
DELIMITER ;

-- Views. Money: LANC_TIPO 'Receita' adds, 'Despesa' subtracts; balances count paid entries (LANC_PAGO = 1)
-- of the reference month/year and restart each year (January receives the "Saldo Ano Anterior" entry).

CREATE VIEW `CONS_CATEGORIA` AS
SELECT c.`CAT_ID`, c.`CAT_NOME`, c.`GC_ID`, g.`GC_NOME`
FROM `TB_CATEGORIA` c LEFT JOIN `TB_GRUPO_CATEGORIA` g ON g.`GC_ID` = c.`GC_ID`;

CREATE VIEW `CONS_CONTASAPAGAR` AS
SELECT l.`LANC_ID`, l.`LANC_DESCRICAO`, l.`LANC_DATA`, l.`LANC_TIPO`,
  CASE WHEN l.`LANC_PAGO` = 1 THEN 'SIM' ELSE 'NÃO' END AS `PAGO`, l.`LANC_DATA_HORA_INCLUSAO`,
  l.`CT_ID`, ct.`CT_NOME`, l.`COR_ID`, co.`COR_NOME`, l.`CAT_ID`, l.`CAT_NOME`, l.`LANC_VALOR`, l.`CC_ID`,
  l.`mesReferencia`, l.`anoReferencia`,
  CASE WHEN CAST(l.`LANC_DATA` AS DATE) < CURDATE() THEN 'Vencida' ELSE 'À Vencer' END AS `pagamento`,
  MONTH(l.`LANC_DATA`) AS `MES_VENCIMENTO`, YEAR(l.`LANC_DATA`) AS `ANO_VENCIMENTO`,
  GREATEST(DATEDIFF(CURDATE(), l.`LANC_DATA`), 0) AS `DIASEMATRASO`
FROM `TB_LANCAMENTO` l
  LEFT JOIN `TB_CONTA` ct ON ct.`CT_ID` = l.`CT_ID`
  LEFT JOIN `TB_CORRENTISTA` co ON co.`COR_ID` = l.`COR_ID`
WHERE l.`LANC_TIPO` = 'Despesa' AND COALESCE(l.`LANC_PAGO`, 0) = 0;

CREATE VIEW `CONS_CONTASARECEBER` AS
SELECT l.`LANC_ID`, l.`LANC_DESCRICAO`, l.`LANC_DATA`, l.`LANC_TIPO`,
  CASE WHEN l.`LANC_PAGO` = 1 THEN 'SIM' ELSE 'NÃO' END AS `PAGO`, l.`LANC_DATA_HORA_INCLUSAO`,
  l.`CT_ID`, ct.`CT_NOME`, l.`COR_ID`, co.`COR_NOME`, l.`CAT_ID`, l.`CAT_NOME`, l.`LANC_VALOR`, l.`CC_ID`,
  l.`mesReferencia`, l.`anoReferencia`,
  CASE WHEN CAST(l.`LANC_DATA` AS DATE) < CURDATE() THEN 'Em atraso' ELSE 'À receber' END AS `recebimento`,
  YEAR(l.`LANC_DATA`) AS `ANO_VENCIMENTO`, MONTH(l.`LANC_DATA`) AS `MES_VENCIMENTO`
FROM `TB_LANCAMENTO` l
  LEFT JOIN `TB_CONTA` ct ON ct.`CT_ID` = l.`CT_ID`
  LEFT JOIN `TB_CORRENTISTA` co ON co.`COR_ID` = l.`COR_ID`
WHERE l.`LANC_TIPO` = 'Receita' AND COALESCE(l.`LANC_PAGO`, 0) = 0;

-- What the church owes the state/national body per category and month: entries of groups 4 (national) and 5 (state)
CREATE VIEW `CONS_ENVIAR_ZENVATOR` AS
SELECT l.`CAT_ID`, MAX(l.`CAT_NOME`) AS `CAT_NOME`, l.`GC_ID`, MAX(g.`GC_NOME`) AS `GC_NOME`,
  l.`mesReferencia`, l.`anoReferencia`,
  SUM(CASE WHEN l.`LANC_TIPO` = 'Receita' THEN l.`LANC_VALOR` ELSE 0 END) AS `TotalReceita`,
  SUM(CASE WHEN l.`LANC_TIPO` = 'Despesa' THEN l.`LANC_VALOR` ELSE 0 END) AS `TotalDespesa`
FROM `TB_LANCAMENTO` l LEFT JOIN `TB_GRUPO_CATEGORIA` g ON g.`GC_ID` = l.`GC_ID`
WHERE l.`GC_ID` IN (4, 5)
GROUP BY l.`CAT_ID`, l.`GC_ID`, l.`mesReferencia`, l.`anoReferencia`
HAVING SUM(CASE WHEN l.`LANC_TIPO` = 'Despesa' THEN l.`LANC_VALOR` ELSE 0 END) <> 0;

CREATE VIEW `CONS_TOTAL_ENVIAR_ZENVATOR` AS
SELECT `mesReferencia`, `anoReferencia`, SUM(`TotalDespesa`) AS `TotalEnviar`
FROM `CONS_ENVIAR_ZENVATOR` GROUP BY `mesReferencia`, `anoReferencia`;

CREATE VIEW `CONS_LANCAMENTO_COMPLETOS` AS
SELECT l.`LANC_ID`, l.`LANC_DESCRICAO`, l.`LANC_TIPO`, l.`LANC_DATA`, l.`LANC_PAGO`, l.`LANC_VALOR`, l.`COR_ID`,
  l.`LANC_DATA_HORA_INCLUSAO`, l.`CAT_ID`, l.`CT_ID`, l.`CC_ID`, l.`nota_recibo`, l.`id_membro`, l.`tipo_ofertante`,
  l.`plano_conta`, l.`forma_pagamento`, l.`CAT_NOME`, l.`mesReferencia`, l.`anoReferencia`, l.`GC_ID`,
  m.`Nome`, ct.`CT_NOME`, fn_valor_extenso(l.`LANC_VALOR`) AS `VALOR_EXTENSO`,
  co.`COR_NOME`, co.`COR_NUM_DOC`, co.`COR_ENDERECO`, co.`COR_BAIRRO`, co.`COR_CIDADE`, co.`COR_TELEFONE`,
  m.`CPF`, m.`RG`, m.`Logradouro`, m.`Bairro`, m.`Localidade`, m.`UF`, i.`nome` AS `Igreja`, i.`cnpj`,
  l.`mesRecebido`, l.`anexo2`, l.`anexo3`
FROM `TB_LANCAMENTO` l
  LEFT JOIN `membros` m ON m.`RolMembro` = l.`id_membro`
  LEFT JOIN `TB_CONTA` ct ON ct.`CT_ID` = l.`CT_ID`
  LEFT JOIN `TB_CORRENTISTA` co ON co.`COR_ID` = l.`COR_ID`
  LEFT JOIN `igreja` i ON i.`id` = (SELECT MIN(`id`) FROM `igreja`);

-- Per account and reference month: SALDO = paid movements and transfers accumulated within the year,
-- PENDENTE = unpaid Despesa due in that month
CREATE VIEW `CONS_SALDO` AS
WITH mov AS (
  SELECT `CT_ID`, `anoReferencia` AS ano, `mesReferencia` AS mes,
    CASE `LANC_TIPO` WHEN 'Receita' THEN `LANC_VALOR` WHEN 'Despesa' THEN -`LANC_VALOR` ELSE 0 END AS valor, 0 AS pend
  FROM `TB_LANCAMENTO` WHERE `LANC_PAGO` = 1
  UNION ALL
  SELECT `CT_ID`, YEAR(`LANC_DATA`), MONTH(`LANC_DATA`), 0, `LANC_VALOR`
  FROM `TB_LANCAMENTO` WHERE COALESCE(`LANC_PAGO`, 0) = 0 AND `LANC_TIPO` = 'Despesa'
  UNION ALL
  SELECT `TF_CT_ORIGEM`, `anoReferencia`, `mesReferencia`, -`TF_VALOR`, 0 FROM `TB_TRANSFERENCIA`
  UNION ALL
  SELECT `TF_CT_DESTINO`, `anoReferencia`, `mesReferencia`, `TF_VALOR`, 0 FROM `TB_TRANSFERENCIA`)
SELECT ct.`CT_NOME`, COALESCE(SUM(v.pend), 0) AS `PENDENTE`,
  SUM(COALESCE(SUM(v.valor), 0)) OVER (PARTITION BY ct.`CT_ID`, y.ano ORDER BY s.seq) AS `SALDO`,
  y.ano AS `anoReferencia`, s.seq AS `mesReferencia`
FROM `TB_CONTA` ct
  CROSS JOIN (SELECT DISTINCT ano FROM mov WHERE ano > 0) y
  CROSS JOIN seq_1_to_12 s
  LEFT JOIN mov v ON v.`CT_ID` = ct.`CT_ID` AND v.ano = y.ano AND v.mes = s.seq
GROUP BY ct.`CT_ID`, ct.`CT_NOME`, y.ano, s.seq;

CREATE VIEW `CONS_SALDO_GRUPO` AS
SELECT COALESCE(MAX(g.`GC_NOME`), CONCAT('GRUPO ', l.`GC_ID`)) AS `GC_NOME`, SUM(l.`LANC_VALOR`) AS `TOTAL`,
  l.`mesReferencia`, l.`anoReferencia`
FROM `TB_LANCAMENTO` l LEFT JOIN `TB_GRUPO_CATEGORIA` g ON g.`GC_ID` = l.`GC_ID`
WHERE l.`LANC_PAGO` = 1
GROUP BY l.`GC_ID`, l.`mesReferencia`, l.`anoReferencia`;

-- Per account in the current reference year; TotalPendente = all unpaid Despesa of the account
CREATE VIEW `CONS_SALDO_TOTAL_CONTAS` AS
SELECT ct.`CT_ID`, ct.`CT_NOME`,
  COALESCE((SELECT SUM(CASE l.`LANC_TIPO` WHEN 'Receita' THEN l.`LANC_VALOR` WHEN 'Despesa' THEN -l.`LANC_VALOR` ELSE 0 END)
            FROM `TB_LANCAMENTO` l WHERE l.`CT_ID` = ct.`CT_ID` AND l.`LANC_PAGO` = 1 AND l.`anoReferencia` = r.ano), 0)
  + COALESCE((SELECT SUM(CASE WHEN t.`TF_CT_DESTINO` = ct.`CT_ID` THEN t.`TF_VALOR` ELSE 0 END
                       - CASE WHEN t.`TF_CT_ORIGEM` = ct.`CT_ID` THEN t.`TF_VALOR` ELSE 0 END)
              FROM `TB_TRANSFERENCIA` t WHERE t.`anoReferencia` = r.ano), 0) AS `TotalSaldo`,
  CAST(COALESCE((SELECT SUM(l.`LANC_VALOR`) FROM `TB_LANCAMENTO` l WHERE l.`CT_ID` = ct.`CT_ID`
                 AND l.`LANC_TIPO` = 'Despesa' AND COALESCE(l.`LANC_PAGO`, 0) = 0), 0) AS CHAR) AS `TotalPendente`
FROM `TB_CONTA` ct CROSS JOIN (SELECT MAX(`anoReferencia`) AS ano FROM `TB_MES_REFERENCIA`) r;

-- Totals of the current reference year; TotalSaldo includes the initial cash (TB_SALDO_INICAL) of that year
CREATE VIEW `CONS_SOMA_TOTAL_LANCAMENTO` AS
SELECT COALESCE(SUM(CASE WHEN l.`LANC_TIPO` = 'Receita' THEN l.`LANC_VALOR` END), 0) AS `TotalEntrada`,
  COALESCE(SUM(CASE WHEN l.`LANC_TIPO` = 'Despesa' THEN l.`LANC_VALOR` END), 0) AS `TotalSaida`,
  COALESCE(SUM(CASE l.`LANC_TIPO` WHEN 'Receita' THEN l.`LANC_VALOR` WHEN 'Despesa' THEN -l.`LANC_VALOR` ELSE 0 END), 0)
  + COALESCE((SELECT SUM(s.`valor`) FROM `TB_SALDO_INICAL` s WHERE s.`ano` = r.ano), 0) AS `TotalSaldo`
FROM (SELECT MAX(`anoReferencia`) AS ano FROM `TB_MES_REFERENCIA`) r
  LEFT JOIN `TB_LANCAMENTO` l ON l.`anoReferencia` = r.ano AND l.`LANC_PAGO` = 1
GROUP BY r.ano;

CREATE VIEW `CONS_TIPO` AS
SELECT `LANC_TIPO`, SUM(`LANC_VALOR`) AS `TOTAL`, `anoReferencia`
FROM `TB_LANCAMENTO` WHERE `LANC_PAGO` = 1
GROUP BY `LANC_TIPO`, `anoReferencia`;

CREATE VIEW `CONS_TRANFERENCIA` AS
SELECT t.`TF_ID`, t.`TF_DESCRICAO`, t.`TF_DATA`, t.`TF_CT_ORIGEM`, o.`CT_NOME` AS `FANCONTAORIGEM`, t.`TF_CT_DESTINO`,
  d.`CT_NOME` AS `FANCONTADESTINO`, t.`TF_VALOR`, t.`CAT_ID`, t.`TF_DATA_HORA_INCLUSAO`,
  COALESCE(c.`CAT_NOME`, 'TRANSFERÊNCIA') AS `CAT_NOME`, t.`mesReferencia`, t.`anoReferencia`,
  t.`TF_CC_ORIGEM`, t.`TF_CC_DESTINO`
FROM `TB_TRANSFERENCIA` t
  LEFT JOIN `TB_CONTA` o ON o.`CT_ID` = t.`TF_CT_ORIGEM`
  LEFT JOIN `TB_CONTA` d ON d.`CT_ID` = t.`TF_CT_DESTINO`
  LEFT JOIN `TB_CATEGORIA` c ON c.`CAT_ID` = t.`CAT_ID` AND c.`GC_ID` = t.`GC_ID`;

-- Net result per month (acumuladoMes) and accumulated within the year (acumuladomestotal), initial cash included
CREATE VIEW `VV_ACUMULADO_MES_TOTAL` AS
WITH mov AS (
  SELECT `anoReferencia` AS ano, `mesReferencia` AS mes,
    CASE `LANC_TIPO` WHEN 'Receita' THEN `LANC_VALOR` WHEN 'Despesa' THEN -`LANC_VALOR` ELSE 0 END AS valor
  FROM `TB_LANCAMENTO` WHERE `LANC_PAGO` = 1
  UNION ALL
  SELECT `ano`, `Mes`, `valor` FROM `TB_SALDO_INICAL`)
SELECT s.seq AS `Mes`, y.ano AS `ano`, COALESCE(SUM(v.valor), 0) AS `acumuladoMes`,
  SUM(COALESCE(SUM(v.valor), 0)) OVER (PARTITION BY y.ano ORDER BY s.seq) AS `acumuladomestotal`
FROM (SELECT DISTINCT ano FROM mov WHERE ano > 0) y
  CROSS JOIN seq_1_to_12 s
  LEFT JOIN mov v ON v.ano = y.ano AND v.mes = s.seq
GROUP BY y.ano, s.seq;

CREATE VIEW `VV_CELULA` AS
SELECT c.`Distrito`, c.`Coordenacao`, c.`Supervisao`, c.`Celula`, c.`Nome`, d.`Distrito_Nome`, co.`Coordenacao_Nome`,
  s.`Supervisao_Nome`
FROM `celulas` c
  LEFT JOIN `distrito` d ON d.`Distrito` = c.`Distrito`
  LEFT JOIN `cordenacao` co ON co.`Coordenacao` = c.`Coordenacao` AND co.`Distrito` = c.`Distrito`
  LEFT JOIN `supervisao` s ON s.`Supervisao` = c.`Supervisao` AND s.`Coordenacao` = c.`Coordenacao`
    AND s.`Distrito` = c.`Distrito`;

-- Members (not INATIVO) by Situacao and age group
CREATE VIEW `VV_CENSOIDADE` AS
SELECT x.`Situacao`, COUNT(*) AS `TotalMembros`,
  COUNT(CASE WHEN x.idade < 12 THEN 1 END) AS `TotalCrianca`,
  COUNT(CASE WHEN x.idade BETWEEN 12 AND 17 THEN 1 END) AS `TotalAdolescente`,
  COUNT(CASE WHEN x.idade BETWEEN 18 AND 29 THEN 1 END) AS `TotalJovem`,
  COUNT(CASE WHEN x.idade BETWEEN 30 AND 59 THEN 1 END) AS `TotalAdulto`,
  CAST(COUNT(CASE WHEN x.idade >= 60 THEN 1 END) AS CHAR) AS `TotalIdoso`
FROM (SELECT `Situacao`, TIMESTAMPDIFF(YEAR, `Nascimento`, CURDATE()) AS idade FROM `membros`
      WHERE COALESCE(`Situacao`, '') <> 'INATIVO') x
GROUP BY x.`Situacao`;

CREATE VIEW `VV_CENSO_BRIRIVIK` AS
SELECT COUNT(CASE WHEN x.idade BETWEEN 0 AND 7 THEN 1 END) AS `Total0a7`,
  COUNT(CASE WHEN x.idade BETWEEN 8 AND 11 THEN 1 END) AS `Total8a11`,
  COUNT(CASE WHEN x.idade BETWEEN 12 AND 17 THEN 1 END) AS `Total12a17`,
  COUNT(CASE WHEN x.idade BETWEEN 18 AND 35 THEN 1 END) AS `Total18a35`,
  COUNT(CASE WHEN x.idade BETWEEN 36 AND 50 THEN 1 END) AS `Total36a50`,
  COUNT(CASE WHEN x.idade BETWEEN 51 AND 70 THEN 1 END) AS `Total50a70`,
  COUNT(CASE WHEN x.idade >= 71 THEN 1 END) AS `Total71`,
  COUNT(*) AS `TotalMembros`
FROM (SELECT TIMESTAMPDIFF(YEAR, `Nascimento`, CURDATE()) AS idade FROM `membros`
      WHERE COALESCE(`Situacao`, '') <> 'INATIVO') x;

CREATE VIEW `VV_COORDENACAO` AS
SELECT d.`Distrito_Nome`, co.`Distrito`, co.`Coordenacao`, co.`Coordenacao_Nome`
FROM `cordenacao` co LEFT JOIN `distrito` d ON d.`Distrito` = co.`Distrito`;

CREATE VIEW `VV_DISTRITO` AS
SELECT d.`Distrito`, d.`Distrito_Nome`, co.`Coordenacao`, co.`Coordenacao_Nome`, s.`Supervisao`, s.`Supervisao_Nome`,
  c.`Celula`, c.`Nome`
FROM `distrito` d
  LEFT JOIN `cordenacao` co ON co.`Distrito` = d.`Distrito`
  LEFT JOIN `supervisao` s ON s.`Distrito` = co.`Distrito` AND s.`Coordenacao` = co.`Coordenacao`
  LEFT JOIN `celulas` c ON c.`Distrito` = s.`Distrito` AND c.`Coordenacao` = s.`Coordenacao`
    AND c.`Supervisao` = s.`Supervisao`;

CREATE VIEW `VV_LANCAMENTO_MEMBROS` AS
SELECT l.`LANC_ID`, l.`LANC_DESCRICAO`, l.`LANC_DATA`, l.`LANC_TIPO`, l.`LANC_VALOR`, l.`LANC_PAGO`,
  l.`LANC_DATA_HORA_INCLUSAO`, l.`COR_ID`, l.`CAT_ID`, l.`CT_ID`, l.`CC_ID`, l.`nota_recibo`, l.`id_membro`,
  l.`tipo_ofertante`, l.`plano_conta`, l.`forma_pagamento`, l.`CAT_NOME`, l.`mesReferencia`, l.`anoReferencia`,
  l.`GC_ID`, m.`Nome`, m.`Distrito`, d.`Distrito_Nome`, m.`Coordenacao`, co.`Coordenacao_Nome`, m.`Supervisao`,
  s.`Supervisao_Nome`, m.`Celula`, c.`Nome` AS `CelulaNome`, m.`Situacao`, ct.`CT_NOME`
FROM `TB_LANCAMENTO` l
  LEFT JOIN `membros` m ON m.`RolMembro` = l.`id_membro`
  LEFT JOIN `distrito` d ON d.`Distrito` = m.`Distrito`
  LEFT JOIN `cordenacao` co ON co.`Coordenacao` = m.`Coordenacao` AND co.`Distrito` = m.`Distrito`
  LEFT JOIN `supervisao` s ON s.`Supervisao` = m.`Supervisao` AND s.`Coordenacao` = m.`Coordenacao`
    AND s.`Distrito` = m.`Distrito`
  LEFT JOIN `celulas` c ON c.`Celula` = m.`Celula` AND c.`Supervisao` = m.`Supervisao`
    AND c.`Coordenacao` = m.`Coordenacao` AND c.`Distrito` = m.`Distrito`
  LEFT JOIN `TB_CONTA` ct ON ct.`CT_ID` = l.`CT_ID`;

CREATE VIEW `VV_LIDERANCA` AS
SELECT li.`Funcao`, li.`Nome`, li.`Nascimento`, li.`RolMembro`, li.`Email`, li.`Celula`, li.`CriadoEm`, li.`CriadoPor`,
  li.`AtualizadoEm`, li.`AtualizadoPor`, li.`Sexo`, li.`Distrito`, li.`Coordenacao`, li.`Supervisao`, li.`id`,
  li.`foto`, li.`Igreja`, li.`Nucleo`, li.`idTurma`, d.`Distrito_Nome`, co.`Coordenacao_Nome`, s.`Supervisao_Nome`,
  c.`Nome` AS `CelulaNome`
FROM `lideranca` li
  LEFT JOIN `distrito` d ON d.`Distrito` = li.`Distrito`
  LEFT JOIN `cordenacao` co ON co.`Coordenacao` = li.`Coordenacao` AND co.`Distrito` = li.`Distrito`
  LEFT JOIN `supervisao` s ON s.`Supervisao` = li.`Supervisao` AND s.`Coordenacao` = li.`Coordenacao`
    AND s.`Distrito` = li.`Distrito`
  LEFT JOIN `celulas` c ON c.`Celula` = li.`Celula` AND c.`Supervisao` = li.`Supervisao`
    AND c.`Coordenacao` = li.`Coordenacao` AND c.`Distrito` = li.`Distrito`;

-- The open reference month (single row of TB_MES_REFERENCIA) with its name
CREATE VIEW `VV_MESABERTO` AS
SELECT `mesReferencia`, `anoReferencia`,
  ELT(`mesReferencia`, 'Janeiro', 'Fevereiro', 'Março', 'Abril', 'Maio', 'Junho', 'Julho', 'Agosto', 'Setembro',
      'Outubro', 'Novembro', 'Dezembro') AS `Mes`
FROM `TB_MES_REFERENCIA`;

CREATE VIEW `VV_MESES_USADOS` AS
SELECT `mesReferencia`, `anoReferencia`, `mesAtivo`,
  ELT(`mesReferencia`, 'Janeiro', 'Fevereiro', 'Março', 'Abril', 'Maio', 'Junho', 'Julho', 'Agosto', 'Setembro',
      'Outubro', 'Novembro', 'Dezembro') AS `Mes`
FROM `TB_MESES_USADOS`;

-- Current week as SQL Server's DATEPART(week, GETDATE()): weeks start on Sunday, week 1 contains 1 January
CREATE VIEW `VV_SEMANA_ATUAL` AS
SELECT CAST(FLOOR((DAYOFYEAR(CURDATE()) + DAYOFWEEK(MAKEDATE(YEAR(CURDATE()), 1)) - 2) / 7) + 1 AS SIGNED) AS `SEMANAATUAL`;

-- Cell ranking of the current week: Pontuacao = active members, Total = all members, TotalRank = position
CREATE VIEW `VV_PONTUACAO` AS
SELECT ROW_NUMBER() OVER (ORDER BY c.`Distrito`, c.`Coordenacao`, c.`Supervisao`, c.`Celula`) AS `id`,
  w.`SEMANAATUAL` AS `Semana`, YEAR(CURDATE()) AS `Ano`, c.`Celula`, c.`Supervisao`, c.`Distrito`,
  CAST(COALESCE(m.ativos, 0) AS CHAR) AS `Pontuacao`,
  CAST(RANK() OVER (ORDER BY COALESCE(m.ativos, 0) DESC) AS DECIMAL(18,2)) AS `TotalRank`,
  CAST(COALESCE(m.total, 0) AS CHAR) AS `Total`,
  d.`Distrito_Nome`, co.`Coordenacao_Nome`, s.`Supervisao_Nome`, c.`Nome`
FROM `celulas` c
  CROSS JOIN `VV_SEMANA_ATUAL` w
  LEFT JOIN (SELECT `Celula`, `Supervisao`, `Coordenacao`, `Distrito`, COUNT(*) AS total,
               COUNT(CASE WHEN COALESCE(`Situacao`, '') <> 'INATIVO' THEN 1 END) AS ativos
             FROM `membros` GROUP BY `Celula`, `Supervisao`, `Coordenacao`, `Distrito`) m
    ON m.`Celula` = c.`Celula` AND m.`Supervisao` = c.`Supervisao` AND m.`Coordenacao` = c.`Coordenacao`
    AND m.`Distrito` = c.`Distrito`
  LEFT JOIN `distrito` d ON d.`Distrito` = c.`Distrito`
  LEFT JOIN `cordenacao` co ON co.`Coordenacao` = c.`Coordenacao` AND co.`Distrito` = c.`Distrito`
  LEFT JOIN `supervisao` s ON s.`Supervisao` = c.`Supervisao` AND s.`Coordenacao` = c.`Coordenacao`
    AND s.`Distrito` = c.`Distrito`;

CREATE VIEW `VV_SOMALANCAMENTO` AS
SELECT SUM(CASE WHEN `LANC_TIPO` = 'Receita' THEN `LANC_VALOR` ELSE 0 END) AS `Entrada`,
  SUM(CASE WHEN `LANC_TIPO` = 'Despesa' THEN `LANC_VALOR` ELSE 0 END) AS `Saida`,
  SUM(CASE `LANC_TIPO` WHEN 'Receita' THEN `LANC_VALOR` WHEN 'Despesa' THEN -`LANC_VALOR` ELSE 0 END) AS `Saldo`,
  `mesReferencia`, `anoReferencia`
FROM `TB_LANCAMENTO` WHERE `LANC_PAGO` = 1
GROUP BY `mesReferencia`, `anoReferencia`;

CREATE VIEW `VV_SOMALANCAMENTOCENTROCUSTO` AS
SELECT `mesReferencia`, CAST(`anoReferencia` AS CHAR) AS `anoReferencia`, `CC_ID`,
  SUM(CASE WHEN `LANC_TIPO` = 'Receita' THEN `LANC_VALOR` ELSE 0 END) AS `Entrada`,
  SUM(CASE WHEN `LANC_TIPO` = 'Despesa' THEN `LANC_VALOR` ELSE 0 END) AS `Saida`,
  SUM(CASE `LANC_TIPO` WHEN 'Receita' THEN `LANC_VALOR` WHEN 'Despesa' THEN -`LANC_VALOR` ELSE 0 END) AS `saldo`
FROM `TB_LANCAMENTO` WHERE `LANC_PAGO` = 1
GROUP BY `mesReferencia`, `anoReferencia`, `CC_ID`;

CREATE VIEW `VV_SOMA_PERC_OFERTAMISSAO` AS
SELECT CAST(COALESCE(SUM(`PERC_DESTINO`), 0) AS CHAR) AS `TotalPercentual` FROM `TB_PARAM_OFERTA_MISSAO`;

-- Operating revenue of the month (paid Receita except missionary offerings, group 2, and the carried-over
-- balance, category 88) and the ministerial contributions on it: state (AM) 7.5 %, national 4.5 %
CREATE VIEW `VV_SOMA_RECEITAOPERACIONAL` AS
SELECT `mesReferencia`, `anoReferencia`, SUM(`LANC_VALOR`) AS `TotalReceita`,
  ROUND(SUM(`LANC_VALOR`) * 0.075, 2) AS `repasseAM`, ROUND(SUM(`LANC_VALOR`) * 0.045, 2) AS `repasseNacioal`
FROM `TB_LANCAMENTO`
WHERE `LANC_TIPO` = 'Receita' AND `LANC_PAGO` = 1 AND COALESCE(`GC_ID`, 0) <> 2 AND COALESCE(`CAT_ID`, 0) <> 88
GROUP BY `mesReferencia`, `anoReferencia`;

CREATE VIEW `VV_SUPERVISAO` AS
SELECT d.`Distrito_Nome`, s.`Distrito`, s.`Coordenacao`, co.`Coordenacao_Nome`, s.`Supervisao`, s.`Supervisao_Nome`
FROM `supervisao` s
  LEFT JOIN `distrito` d ON d.`Distrito` = s.`Distrito`
  LEFT JOIN `cordenacao` co ON co.`Coordenacao` = s.`Coordenacao` AND co.`Distrito` = s.`Distrito`;

-- Seed rows read by the application as single values. Encrypted values = Crypt.Encripta (AES-128-CBC, Base64):
-- 'admin' = LSJsaIS3jai0G7md5MWBzw==, 'ADMINISTRADOR' = IM9QfvpC2/LWMv2HrsRskQ==, '' = 4MiwGoJT0ilt8Js2yAFN0A==
INSERT INTO `igreja` (`codigo`, `nome`, `website`, `CriadoEm`, `CriadoPor`, `contaibilidadeBRADATOR`)
VALUES ('0001', 'Igreja Local', 'http://localhost/', NOW(), 'admin', 0);

INSERT INTO `TB_MES_REFERENCIA` (`mesReferencia`, `anoReferencia`, `CriadoEm`, `CriadoPor`)
VALUES (MONTH(CURDATE()), YEAR(CURDATE()), NOW(), 'admin');

INSERT INTO `TB_PARAMETRO` (`PAR_CAT_TRANSF`, `CC_SAIDA_CONTRIBUICAOMM`, `PAR_CENTROCUSTO`, `PERC_REPASSE_AM`,
  `PERC_REPASSE_NACIONAL`, `CAT_MISSOES_AM`, `CAT_MISSOES_NACIONAL`)
VALUES (1, 0, 0, 10, 5, 0, 0);

INSERT INTO `TB_SALDO_INICAL` (`ano`, `valor`, `Mes`) VALUES (YEAR(CURDATE()), 0, MONTH(CURDATE()));

INSERT INTO `LOGIN_GROUP` (`LOGIN_GROUP_NAME`, `LOGIN_GROUP_IS_ADMIN`) VALUES ('IM9QfvpC2/LWMv2HrsRskQ==', 1);

INSERT INTO `TB_LOGIN_USER` (`LOGIN_USER_LOGIN`, `LOGIN_USER_PASSWORD`, `LOGIN_USER_NAME`, `LOGIN_GROUP_NAME`,
  `LOGIN_USER_OBS`)
VALUES ('admin', 'LSJsaIS3jai0G7md5MWBzw==', 'Administrador', 'IM9QfvpC2/LWMv2HrsRskQ==', '4MiwGoJT0ilt8Js2yAFN0A==');
