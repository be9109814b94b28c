-- PROJETO: schema of database bradaTor (state body) for MariaDB 10.11.
-- Loaded by db/setup.sh into an already selected database: mysql bradaTor < db/bradaTor.sql
SET NAMES utf8mb4;
SET default_storage_engine = InnoDB;

CREATE TABLE `igreja` (
  `id` INT NOT NULL AUTO_INCREMENT, `codigo` VARCHAR(255), `nome` TEXT, `foneSecretaria` VARCHAR(255),
  `contatoWhatsApp` VARCHAR(255), `foneFinanceiro` VARCHAR(255), `corPrimaria` TEXT, `corSecundaria` TEXT,
  `img01` VARCHAR(255), `img02` VARCHAR(255), `img03` VARCHAR(255), `faceBook` TEXT, `youTube` TEXT,
  `instagram` TEXT, `googloMap` TEXT, `cnpj` VARCHAR(255), `CriadoEm` DATETIME, `CriadoPor` VARCHAR(255),
  `AtualizadoEm` DATETIME, `AtualizadoPor` VARCHAR(255), `website` VARCHAR(255),
  `pastor_presidente` VARCHAR(255), `tesoureiro` VARCHAR(255), PRIMARY KEY (`id`)
) ENGINE=InnoDB;

CREATE TABLE `TB_GRUPO_CATEGORIA` (
  `GC_ID` BIGINT NOT NULL, `GC_NOME` VARCHAR(255), PRIMARY KEY (`GC_ID`)
) ENGINE=InnoDB;

CREATE TABLE `TB_CATEGORIA` (
  `CAT_ID` BIGINT NOT NULL, `CAT_NOME` VARCHAR(255), `GC_ID` BIGINT NOT NULL, `plano_conta` VARCHAR(255),
  PRIMARY KEY (`CAT_ID`, `GC_ID`)
) ENGINE=InnoDB;

CREATE TABLE `TB_MES_EXTENSO` (
  `Mes` INT NOT NULL, `Extenso` VARCHAR(255), PRIMARY KEY (`Mes`)
) ENGINE=InnoDB;

CREATE TABLE `TB_MESES_FECHAMENTO_IGREJA` (
  `codigoIgreja` VARCHAR(255) NOT NULL, `Igreja` VARCHAR(255), `mesReferencia` BIGINT NOT NULL,
  `anoReferencia` BIGINT NOT NULL, `EntregueIgreja` TINYINT(1), `recebidoBRADATOR` TINYINT(1),
  `ExtensoMes` VARCHAR(255), `dataEntregue` DATETIME, `dataRecebido` DATETIME, `anexoRelatorio` VARCHAR(255),
  `anexoOfx` VARCHAR(255), `VALORARECEBER` DECIMAL(18,2), `VALORECEBIDO` DECIMAL(18,2),
  `TotalRecebido` DECIMAL(18,2), `totalareceber` DECIMAL(18,2),
  PRIMARY KEY (`codigoIgreja`, `mesReferencia`, `anoReferencia`)
) ENGINE=InnoDB;

CREATE TABLE `TB_REL_FECHAMENTO` (
  `CAT_ID` BIGINT NOT NULL, `CAT_NOME` VARCHAR(255), `GC_ID` BIGINT NOT NULL, `GC_NOME` VARCHAR(255),
  `mesReferencia` BIGINT NOT NULL, `anoReferencia` BIGINT NOT NULL, `codigoIgreja` VARCHAR(255) NOT NULL,
  `VALORARECEBER` DECIMAL(18,2), `VALORECEBIDO` DECIMAL(18,2), `idPAGAMENTO` VARCHAR(255),
  `DataRecebido` DATETIME, `JASONPAGAMENTO` TEXT,
  PRIMARY KEY (`CAT_ID`, `GC_ID`, `mesReferencia`, `anoReferencia`, `codigoIgreja`)
) ENGINE=InnoDB;

CREATE VIEW `CONS_CATEGORIA` AS
SELECT c.`CAT_ID`, c.`CAT_NOME`, c.`GC_ID`, g.`GC_NOME`
FROM `TB_CATEGORIA` c LEFT JOIN `TB_GRUPO_CATEGORIA` g ON g.`GC_ID` = c.`GC_ID`;

INSERT INTO `igreja` (`id`, `codigo`, `nome`, `website`, `CriadoEm`, `CriadoPor`)
VALUES (1, '0001', 'Igreja Local', 'http://localhost/', NOW(), 'admin');

INSERT INTO `TB_MES_EXTENSO` (`Mes`, `Extenso`) VALUES
  (1, 'Janeiro'), (2, 'Fevereiro'), (3, 'Março'), (4, 'Abril'), (5, 'Maio'), (6, 'Junho'),
  (7, 'Julho'), (8, 'Agosto'), (9, 'Setembro'), (10, 'Outubro'), (11, 'Novembro'), (12, 'Dezembro');

-- The category groups and categories that the code names by id: groups 2 and 3 are the receipt page's groups
-- (LancamentoReceitaPage), category 7 of group 2 the settings' mission categories; "Lançar entrada" and the
-- national share of the ministerial contribution (category 1) go to group 4, its state share to group 5;
-- category 1 of group 8 is the settings' default (transfer) category.
INSERT INTO `TB_GRUPO_CATEGORIA` (`GC_ID`, `GC_NOME`) VALUES
  (2, 'Receitas'), (3, 'Outras receitas'), (4, 'BRIRIVIK NACIONAL'), (5, 'BRIRIVIK AM'), (8, 'Transferências');

INSERT INTO `TB_CATEGORIA` (`CAT_ID`, `CAT_NOME`, `GC_ID`) VALUES
  (7, 'Oferta de missões', 2), (1, 'CONTRIBUIÇÃO MINISTERIAL PARA BRIRIVIK NACIONAL (4,5%)', 4),
  (1, 'CONTRIBUIÇÃO MINISTERIAL PARA A BRIRIVIK AM (7,5%)', 5), (1, 'Transferência entre contas', 8);
